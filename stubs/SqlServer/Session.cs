// Part of the stand-in for SQL Server that hands each statement on to a local PostgreSQL:
// one client connection (PRELOGIN, LOGIN7, SQL batches, RPC sp_executesql) and its own PostgreSQL connection.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    /// <summary>One TDS client and the PostgreSQL connection its statements go to.</summary>
    public sealed class Session
    {
        /// <summary>Port of the local PostgreSQL.</summary>
        public static int PostgresPort = 5432;

        private static readonly ConcurrentDictionary<string, object> DatabaseLocks = new ConcurrentDictionary<string, object>();

        private enum Kind { Text, Int, SmallInt, TinyInt, BigInt, Bit, Decimal, DateTime, Float }

        private readonly TcpClient client;
        private readonly TdsStream tds;
        private NpgsqlConnection postgres;
        private (string Database, string User, string Password) login;

        public Session(TcpClient client)
        {
            this.client = client;
            tds = new TdsStream(client.GetStream());
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] message = tds.ReadMessage(out byte type);
                    if (message == null)
                    {
                        return;
                    }
                    var w = new TdsWriter();
                    switch (type)
                    {
                        case 0x12:
                            PreLogin(w);
                            break;
                        case 0x10:
                            if (!Login(message, w))
                            {
                                tds.WriteMessage(0x04, w.ToArray());
                                return;
                            }
                            break;
                        case 0x01:
                            var batch = new TdsReader(message);
                            batch.SkipAllHeaders();
                            string text = batch.Unicode((message.Length - batch.Position) / 2);
                            Execute(w, text, Translator.ToPostgres(text), new List<NpgsqlParameter>(), false);
                            break;
                        case 0x03:
                            Rpc(message, w);
                            break;
                        case 0x06:
                            // Statements here run to completion before the next message is read,
                            // so an attention only gets its acknowledging DONE and never stops any
                            // work, unlike SQL Server, which cancels the request still running.
                            w.Done(0xFD, TdsWriter.DoneAttention, 0);
                            break;
                        default:
                            // Message types other than the cases above, such as transaction
                            // manager requests (0x0E), get a generic error 50000 in this stub,
                            // where SQL Server serves them.
                            w.Error(50000, 1, 16, "The SQL Server stand-in does not support TDS message type " + type + ".");
                            w.Done(0xFD, TdsWriter.DoneError, 0);
                            break;
                    }
                    tds.WriteMessage(0x04, w.ToArray());
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("session failed: " + e);
            }
            finally
            {
                postgres?.Dispose();
                client.Close();
            }
        }

        private static void PreLogin(TdsWriter w)
        {
            // Options VERSION, ENCRYPTION (0x02: not supported, so no TLS), INSTOPT, THREADID, MARS, then the data.
            byte[][] data = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.Bytes(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
                offset += data[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] d in data)
            {
                w.Bytes(d);
            }
        }

        private bool Login(byte[] message, TdsWriter w)
        {
            string Field(int at, bool password = false)
            {
                int start = BitConverter.ToUInt16(message, at);
                int bytes = BitConverter.ToUInt16(message, at + 2) * 2;
                var raw = message.Skip(start).Take(bytes).ToArray();
                if (password)
                {
                    // The client swaps the nibbles of each byte and XORs it with 0xA5: undo both.
                    raw = raw.Select(b => (byte)(((b ^ 0xA5) << 4 & 0xF0) | ((b ^ 0xA5) >> 4))).ToArray();
                }
                return Encoding.Unicode.GetString(raw);
            }

            // The client's requested packet size is held between 512 and 8000 bytes, while SQL
            // Server accepts sizes up to 32767; the size chosen is reported back in the packet
            // size ENVCHANGE below.
            tds.PacketSize = Math.Clamp(BitConverter.ToInt32(message, 8), 512, 8000);
            string user = Field(40);
            string password = Field(44, true);
            string database = Field(68);
            if (database.Length == 0)
            {
                database = "master";
            }

            try
            {
                login = (database, user, password);
                OpenPostgres();
            }
            catch (PostgresException e) when (e.SqlState == "3D000")
            {
                w.Error(4060, 1, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                w.Done(0xFD, TdsWriter.DoneError, 0);
                return false;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("login of " + user + " to " + database + " failed: " + e.Message);
                // In this stub any failure to reach PostgreSQL, not only a wrong user or password,
                // is reported as login error 18456, and the password is checked by PostgreSQL, not
                // against SQL Server logins.
                w.Error(18456, 1, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, TdsWriter.DoneError, 0);
                return false;
            }

            w.EnvChange(1, database, "master");
            w.Token(0xE3, x =>
            {
                x.Byte(7);
                x.Byte(TdsWriter.Collation.Length);
                x.Bytes(TdsWriter.Collation);
                x.Byte(0);
            });
            w.Token(0xAD, x =>
            {
                x.Byte(1);
                x.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                x.BVarChar("Microsoft SQL Server");
                x.Bytes(new byte[] { 10, 50, 0x06, 0x40 });
            });
            w.EnvChange(4, tds.PacketSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(0xFD, 0, 0);
            return true;
        }

        /// <summary>Connects to the login's database, installs the catalog there and sets the search path.</summary>
        private void OpenPostgres()
        {
            postgres?.Dispose();
            postgres = Connect(login.Database, login.User, login.Password);
            InstallCatalog(login.Database);
            using (var command = new NpgsqlCommand("SET search_path TO \"$user\", public, sys, dbo", postgres))
            {
                command.ExecuteNonQuery();
            }
        }

        private static NpgsqlConnection Connect(string database, string user, string password)
        {
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = "127.0.0.1",
                Port = PostgresPort,
                Database = database,
                Username = user,
                Password = password,
                Pooling = false
            };
            var connection = new NpgsqlConnection(builder.ConnectionString);
            try
            {
                connection.Open();
                return connection;
            }
            catch (PostgresException e) when (e.SqlState == "3D000" && database == "master")
            {
                connection.Dispose();
            }
            // The database master, where the program looks for the list of databases, is made on first use.
            lock (DatabaseLocks.GetOrAdd(database, _ => new object()))
            {
                using (var server = Connect("postgres", user, password))
                using (var command = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = 'master'", server))
                {
                    if (command.ExecuteScalar() == null)
                    {
                        command.CommandText = "CREATE DATABASE master";
                        command.ExecuteNonQuery();
                    }
                }
            }
            return Connect(database, user, password);
        }

        /// <summary>
        /// Runs catalog.sql (the SQL Server catalog as views and functions over PostgreSQL's own) in the database when
        /// the comment on schema sys does not hold the file's SHA-256.
        /// </summary>
        private void InstallCatalog(string database)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "catalog.sql");
            string catalog = File.Exists(path) ? File.ReadAllText(path) : "";
            if (catalog.Trim().Length == 0)
            {
                return;
            }
            string hash = System.Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(catalog))).ToLowerInvariant();
            lock (DatabaseLocks.GetOrAdd(database, _ => new object()))
            {
                using (var command = new NpgsqlCommand("SELECT obj_description(oid, 'pg_namespace') FROM pg_namespace WHERE nspname = 'sys'", postgres))
                {
                    if (command.ExecuteScalar() as string == hash)
                    {
                        return;
                    }
                    try
                    {
                        command.CommandText = catalog;
                        command.ExecuteNonQuery();
                        command.CommandText = "COMMENT ON SCHEMA sys IS '" + hash + "'";
                        command.ExecuteNonQuery();
                    }
                    catch (PostgresException e)
                    {
                        Console.Error.WriteLine("catalog.sql failed in database " + database + ": " + e.Message
                            + (e.Position > 0 ? " (at line " + (catalog.Take(e.Position).Count(c => c == '\n') + 1) + ")" : ""));
                    }
                }
            }
        }

        private void Rpc(byte[] message, TdsWriter w)
        {
            var r = new TdsReader(message);
            r.SkipAllHeaders();
            int nameLength = r.UShort();
            // Only sp_executesql is run, whether named or given as ProcID 10; SQL Server runs any
            // stored procedure by name or ProcID, while here every other call ends in the error
            // below.
            bool executeSql = nameLength == 0xFFFF ? r.UShort() == 10 : r.Unicode(nameLength).ToLowerInvariant().EndsWith("sp_executesql");
            r.UShort();
            var values = new List<(string Name, object Value, NpgsqlDbType Type)>();
            try
            {
                while (!r.AtEnd)
                {
                    string name = r.Unicode(r.Byte());
                    r.Byte();
                    object value = ReadParameter(r, out NpgsqlDbType type);
                    values.Add((name.TrimStart('@'), value, type));
                }
            }
            catch (NotSupportedException e)
            {
                w.Error(50000, 1, 16, e.Message);
                w.Done(0xFE, TdsWriter.DoneError, 0);
                return;
            }
            if (!executeSql || values.Count == 0)
            {
                w.Error(50000, 1, 16, "The SQL Server stand-in runs only sp_executesql.");
                w.Done(0xFE, TdsWriter.DoneError, 0);
                return;
            }
            string sql = values[0].Value as string ?? "";
            // Values after the statement and its declarations; only those the statement uses go to PostgreSQL.
            string postgresSql = Translator.ToPostgres(sql);
            var used = Regex.Matches(postgresSql, @"@(\w+)").Select(m => m.Groups[1].Value).Distinct().ToList();
            var parameters = new List<NpgsqlParameter>();
            foreach (var value in values.Skip(2))
            {
                string spelled = used.FirstOrDefault(u => string.Equals(u, value.Name, StringComparison.OrdinalIgnoreCase));
                if (spelled != null)
                {
                    parameters.Add(new NpgsqlParameter(spelled, value.Type) { Value = value.Value });
                }
            }
            Execute(w, sql, postgresSql, parameters, true);
        }

        /// <summary>
        /// Only character, integer, bit, float, datetime and decimal parameters are read;
        /// uniqueidentifier, binary, money, date, datetime2 and other types that SQL Server takes
        /// make this stub throw NotSupportedException.
        /// </summary>
        private static object ReadParameter(TdsReader r, out NpgsqlDbType type)
        {
            byte typeByte = r.Byte();
            switch (typeByte)
            {
                case 0xE7: // nvarchar
                case 0xEF: // nchar
                case 0xA7: // varchar
                case 0xAF: // char
                    int maxLength = r.UShort();
                    r.Bytes(5);
                    type = NpgsqlDbType.Text;
                    byte[] bytes;
                    if (maxLength == 0xFFFF)
                    {
                        bytes = ReadPlp(r);
                    }
                    else
                    {
                        int length = r.UShort();
                        bytes = length == 0xFFFF ? null : r.Bytes(length);
                    }
                    if (bytes == null)
                    {
                        return DBNull.Value;
                    }
                    return typeByte >= 0xE0 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                case 0x26: // int family
                case 0x68: // bit
                case 0x6D: // float
                case 0x6F: // datetime
                    int size = r.Byte();
                    int actual = r.Byte();
                    int kind = typeByte == 0x26 ? (actual == 0 ? size : actual) : typeByte;
                    type = kind switch
                    {
                        1 or 2 => NpgsqlDbType.Smallint,
                        4 => NpgsqlDbType.Integer,
                        8 => NpgsqlDbType.Bigint,
                        0x68 => NpgsqlDbType.Boolean,
                        0x6D => NpgsqlDbType.Double,
                        _ => NpgsqlDbType.Timestamp
                    };
                    if (actual == 0)
                    {
                        return DBNull.Value;
                    }
                    var data = new TdsReader(r.Bytes(actual));
                    return kind switch
                    {
                        1 => (short)data.Byte(),
                        2 => (short)data.UShort(),
                        4 => data.Int(),
                        8 => data.Long(),
                        0x68 => data.Byte() != 0,
                        0x6D => actual == 4 ? BitConverter.ToSingle(data.Data, 0) : BitConverter.ToDouble(data.Data, 0),
                        _ => actual == 4
                            ? new DateTime(1900, 1, 1).AddDays(data.UShort()).AddMinutes(data.UShort())
                            : new DateTime(1900, 1, 1).AddDays(data.Int()).AddTicks((long)Math.Round(data.Int() * (TimeSpan.TicksPerSecond / 300.0)))
                    };
                case 0x6A: // decimal
                case 0x6C: // numeric
                    r.Byte();
                    r.Byte();
                    int scale = r.Byte();
                    int decimalLength = r.Byte();
                    type = NpgsqlDbType.Numeric;
                    if (decimalLength == 0)
                    {
                        return DBNull.Value;
                    }
                    bool positive = r.Byte() == 1;
                    var magnitude = new BigInteger(r.Bytes(decimalLength - 1), isUnsigned: true);
                    decimal number = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                    return positive ? number : -number;
                default:
                    throw new NotSupportedException("The SQL Server stand-in does not take parameters of TDS type 0x" + typeByte.ToString("X2") + ".");
            }
        }

        private static byte[] ReadPlp(TdsReader r)
        {
            if (r.Long() == -1)
            {
                return null;
            }
            var bytes = new MemoryStream();
            for (int chunk = r.Int(); chunk != 0; chunk = r.Int())
            {
                bytes.Write(r.Bytes(chunk), 0, chunk);
            }
            return bytes.ToArray();
        }

        /// <summary>Runs a statement (a batch or sp_executesql) and writes every result set it returns.</summary>
        private void Execute(TdsWriter w, string sql, string postgresSql, List<NpgsqlParameter> parameters, bool rpc)
        {
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            TdsWriter results;
            try
            {
                int resultSets = 0;
                long affected = -1;
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        results = new TdsWriter();
                        resultSets = 0;
                        affected = Run(results, postgresSql, parameters, sql, done, ref resultSets);
                        break;
                    }
                    catch (NpgsqlException) when (attempt == 0 && postgres.FullState != System.Data.ConnectionState.Open)
                    {
                        // The PostgreSQL connection was lost (e.g. its database was dropped and made again): connect anew once.
                        OpenPostgres();
                    }
                }
                w.Bytes(results.ToArray());
                if (rpc)
                {
                    // The RETURNSTATUS token always carries 0 in this stub, whatever the statement
                    // did.
                    w.Byte(0x79);
                    w.Int(0);
                    w.Done(0xFE, 0, 0);
                }
                else
                {
                    bool count = resultSets == 0 && affected >= 0;
                    w.Done(0xFD, count ? TdsWriter.DoneCount : 0, count ? affected : 0);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("statement failed: " + e.Message + "\n    T-SQL: " + sql + "\n    PostgreSQL: " + postgresSql);
                // Every failure is sent as error number 50000, state 1, class 16 with PostgreSQL's
                // SQLSTATE and message text, unlike SQL Server, which sends the error number,
                // state and severity of the actual error.
                w.Error(50000, 1, 16, e is PostgresException p ? p.SqlState + ": " + p.MessageText : e.Message);
                w.Done(rpc ? (byte)0xFE : (byte)0xFD, TdsWriter.DoneError, 0);
            }
        }

        /// <summary>Runs the PostgreSQL text, writes its result sets and returns the rows it changed.</summary>
        private long Run(TdsWriter results, string postgresSql, List<NpgsqlParameter> parameters, string sql, byte done, ref int resultSets)
        {
            using (var command = new NpgsqlCommand(postgresSql, postgres))
            {
                command.Parameters.AddRange(parameters.Select(p => p.Clone()).ToArray());
                using (var reader = command.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                        {
                            WriteResultSet(results, reader, sql, done);
                            resultSets++;
                        }
                    }
                    while (reader.NextResult());
                    return reader.RecordsAffected;
                }
            }
        }

        /// <summary>COLMETADATA, the rows and a DONE (or DONEINPROC) for the reader's current result set.</summary>
        private static void WriteResultSet(TdsWriter w, NpgsqlDataReader reader, string sql, byte done)
        {
            int n = reader.FieldCount;
            var kinds = Enumerable.Range(0, n).Select(i => KindOf(reader.GetFieldType(i))).ToArray();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    row[i] = reader.IsDBNull(i) ? null : Convert(reader.GetValue(i), kinds[i]);
                }
                rows.Add(row);
            }

            // Every column is sent nullable (INTN, BITN, ...), so the client reads a length before each value.
            // nvarchar columns with a value over 4000 characters go as nvarchar(max); decimals take the largest scale.
            var wide = new bool[n];
            var scales = new int[n];
            foreach (object[] row in rows)
            {
                for (int i = 0; i < n; i++)
                {
                    if (row[i] is string s && s.Length > 4000)
                    {
                        wide[i] = true;
                    }
                    else if (row[i] is decimal d)
                    {
                        scales[i] = Math.Max(scales[i], (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    }
                }
            }

            w.Byte(0x81);
            w.UShort(n);
            for (int i = 0; i < n; i++)
            {
                // Every column is sent with user type 0 and only the nullable flag set, so the
                // client never sees identity, computed or non-nullable columns as SQL Server would
                // report them.
                w.Int(0);
                w.UShort(0x0001);
                // Column types come from the .NET value types, not from declared column types:
                // text is always nvarchar(8000 bytes) or nvarchar(max) with this stub's collation,
                // decimals always have precision 38, and dates, date-only values and offsets
                // always go as datetime (offsets converted to UTC), where SQL Server reports each
                // column's own type, length and collation.
                switch (kinds[i])
                {
                    case Kind.Text:
                        w.Byte(0xE7);
                        w.UShort(wide[i] ? 0xFFFF : 8000);
                        w.Bytes(TdsWriter.Collation);
                        break;
                    case Kind.Decimal:
                        w.Bytes(new byte[] { 0x6A, 17, 38, (byte)scales[i] });
                        break;
                    default:
                        w.Byte(TypeByte(kinds[i]));
                        w.Byte(Size(kinds[i]));
                        break;
                }
                string name = Translator.ColumnName(sql, reader.GetName(i));
                w.BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
            }

            foreach (object[] row in rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < n; i++)
                {
                    object value = row[i];
                    switch (kinds[i])
                    {
                        case Kind.Text when wide[i]:
                            if (value == null)
                            {
                                w.Long(-1);
                            }
                            else
                            {
                                w.Plp((string)value);
                            }
                            break;
                        case Kind.Text:
                            if (value == null)
                            {
                                w.UShort(0xFFFF);
                            }
                            else
                            {
                                w.UShort(((string)value).Length * 2);
                                w.Unicode((string)value);
                            }
                            break;
                        case var _ when value == null:
                            w.Byte(0);
                            break;
                        case Kind.Decimal:
                            w.Decimal((decimal)value, scales[i]);
                            break;
                        case Kind.DateTime:
                            w.DateTime((DateTime)value);
                            break;
                        default:
                            w.Byte(Size(kinds[i]));
                            long bits = value is double f ? BitConverter.DoubleToInt64Bits(f) : System.Convert.ToInt64(value);
                            w.Bytes(BitConverter.GetBytes(bits).Take(Size(kinds[i])).ToArray());
                            break;
                    }
                }
            }
            w.Done(done, TdsWriter.DoneMore | TdsWriter.DoneCount, rows.Count, 0xC1);
        }

        private static Kind KindOf(Type type)
        {
            if (type == typeof(int) || type == typeof(uint)) return Kind.Int;
            if (type == typeof(short)) return Kind.SmallInt;
            if (type == typeof(byte) || type == typeof(sbyte)) return Kind.TinyInt;
            if (type == typeof(long)) return Kind.BigInt;
            if (type == typeof(bool)) return Kind.Bit;
            if (type == typeof(decimal)) return Kind.Decimal;
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(DateOnly)) return Kind.DateTime;
            if (type == typeof(double) || type == typeof(float)) return Kind.Float;
            return Kind.Text;
        }

        private static object Convert(object value, Kind kind)
        {
            switch (kind)
            {
                case Kind.Int:
                    return value is uint u ? unchecked((int)u) : value;
                case Kind.Float:
                    return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case Kind.DateTime:
                    return value is DateTimeOffset o ? o.UtcDateTime : value is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : value;
                case Kind.Text:
                    if (value is IEnumerable list && !(value is string))
                    {
                        return "{" + string.Join(",", list.Cast<object>().Select(x => System.Convert.ToString(x, CultureInfo.InvariantCulture))) + "}";
                    }
                    return System.Convert.ToString(value, CultureInfo.InvariantCulture);
                default:
                    return value;
            }
        }

        private static byte TypeByte(Kind kind)
        {
            return kind switch { Kind.Bit => 0x68, Kind.DateTime => 0x6F, Kind.Float => 0x6D, _ => 0x26 };
        }

        private static byte Size(Kind kind)
        {
            return kind switch { Kind.TinyInt or Kind.Bit => 1, Kind.SmallInt => 2, Kind.Int => 4, _ => 8 };
        }
    }
}
