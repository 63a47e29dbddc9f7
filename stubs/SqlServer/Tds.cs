// Part of the stand-in for SQL Server that hands each statement on to a local PostgreSQL:
// TDS packets (reading requests, writing responses split into packets) and the response tokens.
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads TDS request messages and writes response messages on one client stream.</summary>
    public sealed class TdsStream
    {
        private readonly Stream stream;

        /// <summary>Largest packet this side sends (the client's packet size, 8000 at most).</summary>
        public int PacketSize = 4096;

        public TdsStream(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>Reads one message (all packets up to end-of-message); null when the client closed.</summary>
        public byte[] ReadMessage(out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(header, 8))
                {
                    return null;
                }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length))
                {
                    return null;
                }
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return message.ToArray();
                }
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        /// <summary>Sends a message split into packets of at most <see cref="PacketSize"/> bytes.</summary>
        public void WriteMessage(byte type, byte[] data)
        {
            int chunk = PacketSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(chunk, data.Length - offset);
                bool last = offset + n >= data.Length;
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            }
            while (offset < data.Length);
            stream.Flush();
        }
    }

    /// <summary>Builds a response: little-endian values and the tokens the stand-in sends.</summary>
    public sealed class TdsWriter
    {
        /// <summary>Collation sent with every string (LCID 1033, case-insensitive: SQL_Latin1_General_CP1_CI_AS).</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

        private readonly MemoryStream buffer = new MemoryStream();

        public byte[] ToArray()
        {
            return buffer.ToArray();
        }

        public void Byte(int value) { buffer.WriteByte((byte)value); }
        public void Bytes(byte[] value) { buffer.Write(value, 0, value.Length); }
        public void UShort(int value) { Bytes(BitConverter.GetBytes((ushort)value)); }
        public void Int(int value) { Bytes(BitConverter.GetBytes(value)); }
        public void Long(long value) { Bytes(BitConverter.GetBytes(value)); }
        public void Unicode(string value) { Bytes(Encoding.Unicode.GetBytes(value)); }

        /// <summary>B_VARCHAR: a length in characters (one byte), then UTF-16.</summary>
        public void BVarChar(string value)
        {
            Byte(value.Length);
            Unicode(value);
        }

        /// <summary>US_VARCHAR: a length in characters (two bytes), then UTF-16.</summary>
        public void UsVarChar(string value)
        {
            UShort(value.Length);
            Unicode(value);
        }

        /// <summary>Writes a token whose body is prefixed by its length in two bytes.</summary>
        public void Token(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var bytes = inner.ToArray();
            Byte(token);
            UShort(bytes.Length);
            Bytes(bytes);
        }

        /// <summary>ERROR token (0xAA).</summary>
        public void Error(int number, byte state, byte severity, string message)
        {
            Token(0xAA, w =>
            {
                w.Int(number);
                w.Byte(state);
                w.Byte(severity);
                w.UsVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
                w.BVarChar("STANDIN");
                w.BVarChar("");
                w.Int(1);
            });
        }

        /// <summary>ENVCHANGE token (0xE3) whose new and old values are B_VARCHAR.</summary>
        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(0xE3, w =>
            {
                w.Byte(type);
                w.BVarChar(newValue);
                w.BVarChar(oldValue);
            });
        }

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); the client counts affected rows only when command is not SELECT (0xC1).</summary>
        public void Done(byte token, int status, long rowCount, int command = 0)
        {
            Byte(token);
            UShort(status);
            UShort(command);
            Long(rowCount);
        }

        /// <summary>A decimal as DECIMALN data (length 17, sign, 16 bytes of magnitude) at the given scale.</summary>
        public void Decimal(decimal value, int scale)
        {
            int[] bits = decimal.GetBits(value);
            int valueScale = (bits[3] >> 16) & 0xFF;
            var magnitude = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | new BigInteger((uint)bits[0]);
            magnitude *= BigInteger.Pow(10, scale - valueScale);
            var bytes = magnitude.ToByteArray();
            Byte(17);
            Byte(value < 0 ? 0 : 1);
            var fixedBytes = new byte[16];
            Buffer.BlockCopy(bytes, 0, fixedBytes, 0, Math.Min(bytes.Length, 16));
            Bytes(fixedBytes);
        }

        /// <summary>A date and time as DATETIMN data (length 8, days since 1900, 1/300 seconds).</summary>
        public void DateTime(DateTime value)
        {
            int days = (value.Date - new DateTime(1900, 1, 1)).Days;
            long ticks = (long)Math.Round(value.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            if (ticks >= 300L * 86400)
            {
                days++;
                ticks = 0;
            }
            Byte(8);
            Int(days);
            Int((int)ticks);
        }

        /// <summary>nvarchar(max) data as PLP: total length, one chunk, terminator.</summary>
        public void Plp(string value)
        {
            var bytes = Encoding.Unicode.GetBytes(value);
            Long(bytes.Length);
            if (bytes.Length > 0)
            {
                Int(bytes.Length);
                Bytes(bytes);
            }
            Int(0);
        }
    }

    /// <summary>Reads little-endian values from a request message.</summary>
    public sealed class TdsReader
    {
        public readonly byte[] Data;
        public int Position;

        public TdsReader(byte[] data, int position = 0)
        {
            Data = data;
            Position = position;
        }

        public bool AtEnd { get { return Position >= Data.Length; } }
        public byte Byte() { return Data[Position++]; }
        public ushort UShort() { Position += 2; return BitConverter.ToUInt16(Data, Position - 2); }
        public int Int() { Position += 4; return BitConverter.ToInt32(Data, Position - 4); }
        public long Long() { Position += 8; return BitConverter.ToInt64(Data, Position - 8); }

        public byte[] Bytes(int count)
        {
            var bytes = new byte[count];
            Buffer.BlockCopy(Data, Position, bytes, 0, count);
            Position += count;
            return bytes;
        }

        /// <summary>UTF-16 text of <paramref name="chars"/> characters.</summary>
        public string Unicode(int chars)
        {
            string text = Encoding.Unicode.GetString(Data, Position, chars * 2);
            Position += chars * 2;
            return text;
        }

        /// <summary>Skips ALL_HEADERS (its first four bytes are its total length).</summary>
        public void SkipAllHeaders()
        {
            Position += BitConverter.ToInt32(Data, Position);
        }
    }
}
