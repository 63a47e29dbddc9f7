/*
 * Reads an ICO file embedded in the executing assembly as the resource "<assembly
 * name>.Resources.<fileName>.ico", parses its header and directory entries, and builds a
 * single-image Icon from one chosen entry. GetIcons must run first, through the public constructor
 * or SearchIcon(fileName, type), because GetIcon reads the icoHeader and iconStream it leaves
 * behind. The shared Instance starts with an empty file name and no entries, so it is only usable
 * through the overload that loads a file. That overload locks icoEntrys; the other members take no
 * lock.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Reflection;
namespace DbDiff.WinClient.Helper
{
    public class IconHelper
    {
        private IconHelper()
        {
            fileName = String.Empty;
            icoEntrys = new ArrayList();
            nameSpace = Assembly.GetExecutingAssembly().GetName().Name + ".Resources.";
        }

        /// <summary>
        /// Loads the named resource right away, so Icons is filled once construction ends.
        /// </summary>
        public IconHelper(string fileName)
        {
            this.fileName = fileName;
            icoEntrys = new ArrayList();
            nameSpace = Assembly.GetExecutingAssembly().GetName().Name + ".Resources.";
            GetIcons();
        }

        #region Field and Property

        /// <summary>
        /// One object is shared by every caller, so each SearchIcon(fileName, type) call replaces
        /// the file, stream and entries that the previous call left.
        /// </summary>
        public static IconHelper Instance = new IconHelper();
        private string nameSpace;
        private string fileName;
        private ArrayList icoEntrys;

        public ArrayList Icons
        {
            get { return icoEntrys; }
        }

        private IconHeader icoHeader;
        private Stream iconStream;

        private class IconHeader
        {
            public IconHeader(Stream icoStream)
            {
                // Disposing this reader would also close iconStream, which IconEntry and GetIcon
                // go on reading after the header.
                BinaryReader binaryReader = new BinaryReader(icoStream);
                // The header is three little-endian Int16 values, 6 bytes in all, with the entry
                // count last.
                Reserved = binaryReader.ReadInt16();
                Type = binaryReader.ReadInt16();
                Count = binaryReader.ReadInt16();
            }
            public Int16 Reserved;
            public Int16 Type;
            public Int16 Count;
        }

        public class IconEntry
        {
            public IconEntry(Stream icoStream)
            {
                BinaryReader binaryReader = new BinaryReader(icoStream);
                // Each entry takes 16 bytes: four bytes, two Int16 and two Int32. Entries follow
                // the header back to back, so constructing them in order walks the whole
                // directory.
                Width = binaryReader.ReadByte();
                Height = binaryReader.ReadByte();
                ColorCount = binaryReader.ReadByte();
                Reserved = binaryReader.ReadByte();
                Planes = binaryReader.ReadInt16();
                BitCount = binaryReader.ReadInt16();
                BytesInRes = binaryReader.ReadInt32();
                ImageOffset = binaryReader.ReadInt32();
            }
            public Byte Width;
            public Byte Height;
            public Byte ColorCount;
            public Byte Reserved;
            public Int16 Planes;
            public Int16 BitCount;
            public Int32 BytesInRes;
            public Int32 ImageOffset;
        }
        #endregion
        #region Method

        protected void GetIcons()
        {
            // If no resource has this name, the stream is null and the entry list stays empty, but
            // icoHeader keeps the header from the previous load.
            iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(nameSpace + fileName + ".ico");
            icoEntrys.Clear();
            if (iconStream != null)
            {
                icoHeader = new IconHeader(iconStream);
                for (int i = 0; i < icoHeader.Count; i++)
                {
                    IconEntry icoEntry = new IconEntry(iconStream);
                    icoEntrys.Add(icoEntry);
                }
            }
        }

        public Icon GetIcon(int index)
        {
            IconEntry icoEntry = (IconEntry)icoEntrys[index];
            // span new icon
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            //write ICO header
            short icoCount = 1;
            // 22 is the 6-byte header plus one 16-byte entry, so the image data starts right after
            // the single entry written below.
            int icoOffset = 22;
            writer.Write(icoHeader.Reserved);
            writer.Write(icoHeader.Type);
            writer.Write(icoCount);
            //write the single part of the ICO
            writer.Write(icoEntry.Width);
            writer.Write(icoEntry.Height);
            writer.Write(icoEntry.ColorCount);
            writer.Write(icoEntry.Reserved);
            writer.Write(icoEntry.Planes);
            writer.Write(icoEntry.BitCount);
            writer.Write(icoEntry.BytesInRes);
            writer.Write(icoOffset);
            //get the image data out of the file and write it to the new icon
            byte[] data = new byte[icoEntry.BytesInRes];
            iconStream.Position = icoEntry.ImageOffset;
            iconStream.Read(data, 0, icoEntry.BytesInRes);
            writer.Write(data);
            writer.Flush();
            // The stream is rewound so that the Icon constructor parses it from the header.
            stream.Position = 0;
            return new Icon(stream, icoEntry.Width, icoEntry.Height);
        }

        /// <summary>
        /// The load status calls this from the loader's parallel threads, so one search at a time
        /// uses the shared stream and entries.
        /// </summary>
        public Icon SearchIcon(string fileName, IconDisplayType iconDisplayType)
        {
            lock (icoEntrys)
            {
                this.fileName = fileName;
                GetIcons();
                return SearchIcon(iconDisplayType);
            }
        }

        public Icon SearchIcon(IconDisplayType iconDisplayType)
        {
            // oldIndex holds the best entry found so far and starts at entry 0. An entry replaces
            // it only when it is strictly larger, or strictly smaller, in both width and height.
            // For Largest with entries 16x16, 32x32 and 0x0 (256), the index goes 0, then 1, then
            // 2. With no entries, GetIcon(0) throws ArgumentOutOfRangeException.
            int oldIndex = 0;
            int index = 0;
            foreach (IconEntry icoEntry in icoEntrys)
            {
                IconEntry oldEntry = (IconEntry)icoEntrys[oldIndex];
                if (iconDisplayType == IconDisplayType.Largest)
                {
                    //larger than the current one?
                    if (PixelSize(icoEntry.Width) > PixelSize(oldEntry.Width) && PixelSize(icoEntry.Height) > PixelSize(oldEntry.Height))
                    {
                        oldIndex = index;
                    }
                }
                else
                {
                    //smaller than the current one
                    if (PixelSize(icoEntry.Width) < PixelSize(oldEntry.Width) && PixelSize(icoEntry.Height) < PixelSize(oldEntry.Height))
                    {
                        oldIndex = index;
                    }
                }
                index++;
            }
            return GetIcon(oldIndex);
        }

        /// <summary>
        /// An ICO entry stores a width or height of 256 pixels as 0.
        /// </summary>
        private static int PixelSize(byte size)
        {
            return size == 0 ? 256 : size;
        }
        #endregion
        public enum IconDisplayType { Largest, Smallest }
    }//end IconHelper
}
