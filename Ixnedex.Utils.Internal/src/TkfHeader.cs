/*
 * Reads and writes the 16-byte header at the front of a load image: product code, version, CRC,
 * length, load type, flags and a load-info byte. Unpack and Pack move the fields in one fixed
 * order. The AutoEndian variants pick the byte order from the product code: little-endian for OLT
 * products, and the big-endian reader or writer for anything else. Static helpers convert versions
 * to and from text, with an R in place of a leading zero digit.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Utilities;

namespace Ixnedex.Utils.Internal
{
    public class TkfHeader : IPackable
    {
        /// <summary>
        /// Two 2-byte and two 4-byte numbers plus four single bytes, matching what Pack writes and
        /// Unpack reads.
        /// </summary>
        public const int Size = 16;

        public static TkfHeader Create(byte[] fileContents)
        {
            // The MemoryStream is seekable, which UnpackAutoEndian needs so it can step back over
            // the product code.
            return Create(new MemoryStream(fileContents));
        }

        public static TkfHeader Create(Stream file)
        {
            TkfHeader retVal = new TkfHeader();
            retVal.UnpackAutoEndian(file);
            return retVal;
        }

        /// <summary>
        /// Four uppercase hex digits with a leading 0 replaced by R: 0x0102 gives "R102", while
        /// 0x1234 stays "1234".
        /// </summary>
        public static string VersionToString(ushort version)
        {
            string verString = version.ToString("X4");
            if (verString.StartsWith("0"))
            {
                verString = "R" + verString.Substring(1);
            }
            return verString;
        }

        /// <summary>
        /// Inverse of VersionToString: an R in either case is dropped and the rest is parsed as
        /// hex, so "R102" gives 0x0102. Text that is not hex, or exceeds 0xFFFF, throws.
        /// </summary>
        public static ushort VersionFromString(string verString)
        {
            if (verString.StartsWith("R", StringComparison.CurrentCultureIgnoreCase))
            {
                verString = verString.Substring(1);
            }

            return ushort.Parse(verString, NumberStyles.HexNumber);
        }

        public ushort ProductID { get; set; }

        public ushort Version { get; set; }

        public uint Crc32 { get; set; }

        public uint Length { get; set; }

        public TkfLoadType LoadType { get; set; }

        public TkfLoadFlags Flags { get; set; }

        public TkfLoadInfo LoadInfo { get; set; }

        public string VersionString
        {
            get { return TkfHeader.VersionToString(this.Version); }
        }

        public TkfHeader()
        {
        }

        /// <summary>
        /// Both flag properties set or clear only their own bit and leave the other bits of Flags
        /// as they were.
        /// </summary>
        public bool IgnoreLoadInfo
        {
            get
            {
                return ((this.Flags & TkfLoadFlags.IgnoreLoadInfo) != 0);
            }
            set
            {
                if (value)
                {
                    this.Flags |= TkfLoadFlags.IgnoreLoadInfo;
                }
                else
                {
                    this.Flags &= ~TkfLoadFlags.IgnoreLoadInfo;
                }
            }
        }

        public bool Compressed
        {
            get
            {
                return ((this.Flags & TkfLoadFlags.Compressed) != 0);
            }
            set
            {
                if (value)
                {
                    this.Flags |= TkfLoadFlags.Compressed;
                }
                else
                {
                    this.Flags &= ~TkfLoadFlags.Compressed;
                }
            }
        }

        /// <summary>
        /// The read order must match Pack. The reserved byte is consumed so the stream ends past
        /// all 16 bytes, and byte values with no enum name are kept as raw numbers.
        /// </summary>
        public void Unpack(BinaryReader reader)
        {
            this.ProductID = reader.ReadUInt16();
            this.Version = reader.ReadUInt16();
            this.Crc32 = reader.ReadUInt32();
            this.Length = reader.ReadUInt32();
            this.LoadType = (TkfLoadType)reader.ReadByte();
            this.Flags = (TkfLoadFlags)reader.ReadByte();
            this.LoadInfo = (TkfLoadInfo)reader.ReadByte();
            reader.ReadByte(); // Reserved
        }

        public void Pack(BinaryWriter writer)
        {
            writer.Write(this.ProductID);
            writer.Write(this.Version);
            writer.Write(this.Crc32);
            writer.Write(this.Length);
            writer.Write((byte)this.LoadType);
            writer.Write((byte)this.Flags);
            writer.Write((byte)LoadInfo);
            writer.Write((byte)0); // Reserved
        }

        /// <summary>
        /// The ProductID field of the header is nonswapped on the OLT and 
        /// swapped on the ONU.  This reads from the stream and determines
        /// the correct endian to use based on the ProductID.
        /// </summary>
        public void UnpackAutoEndian(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            ushort productCode = reader.ReadUInt16();
            if (!ProductIDs.Is(productCode, OltProductIDs.All))
            {
                reader = new BigEndianBinaryReader(stream);
            }
            // Steps back over the two bytes just read so Unpack reads the product code again in
            // the chosen byte order, so the stream must support seeking. For example, bytes 23 37
            // read as 0x3723, an OLT product, so little-endian is kept; bytes 37 01 read as
            // 0x0137, which maps to no product, so the big-endian reader is used.
            stream.Seek(-2, SeekOrigin.Current);
            Unpack(reader);
        }

        public void PackAutoEndian(Stream stream)
        {
            BinaryWriter writer;
            // The check uses ProductID as stored, so the header is written in the byte order that
            // UnpackAutoEndian would choose for that product.
            if (ProductIDs.Is(ProductID, OltProductIDs.All))
            {
                writer = new BinaryWriter(stream);
            }
            else
            {
                writer = new BigEndianBinaryWriter(stream);
            }

            Pack(writer);
        }

        /// <summary>
        /// Puts one field on each line, with numbers in hex except Length, and no newline after the
        /// final line.
        /// </summary>
        public string GetDescription()
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("ID: {0:X4}{1}", ProductID, Environment.NewLine);
            str.AppendFormat("Version: {0:X4}{1}", Version, Environment.NewLine);
            str.AppendFormat("CRC: {0:X8}{1}", Crc32, Environment.NewLine);
            str.AppendFormat("Length: {0}{1}", Length, Environment.NewLine);
            str.AppendFormat("Load Type: {0}{1}", LoadType, Environment.NewLine);
            str.AppendFormat("Flags: {0}{1}", Flags, Environment.NewLine);
            str.AppendFormat("Load Info: {0}", LoadInfo);

            return str.ToString();
        }
    }

    public enum TkfLoadType
    {
        Unknown = 0,
        Boot,
        App,
        Personality,
        Diagnostic,

        // Names other parts write for the same load types.
        Application = App, Application0 = App,
        Boot0 = Boot,
        Persistence0 = Personality,
        Hardware = Personality,
        Diagnostic0 = Diagnostic
    }

    [Flags]
    public enum TkfLoadFlags
    {
        None = 0x00,
        Compressed = 0x01,
        IgnoreLoadInfo = 0x02
    }

    public enum TkfLoadInfo
    {
        Legacy = 0x00,
        OltSt16_16Mb = 0x01,
        OltAmd16_16Mb = 0x02,
        OltSt16_32Mb = 0x03,
        OltAmd16_32Mb = 0x04,
        OnuAmd8_2Mb = 0x05,
        OnuAmd16_2Mb = 0x06,
        OnuSpi_4Mb = 0x07,
        OnuSpi_8Mb = 0x08,
        OltSt16_64Mb = 0x09,
        OltAmd16_64Mb = 0x0A,
        OltAuto16_64Mb = 0x0B
    }
}
