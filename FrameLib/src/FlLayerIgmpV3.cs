using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// IGMPv3 message: the type byte, followed by a query or a report body (the body classes hold
    /// everything after the type byte, checksum included).
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerIgmpV3 : FlLayer
    {
        public FlIgmpV3Types Type { get; set; }

        /// <summary>
        /// The message body, a query or a report.
        /// </summary>
        public FlLayerIgmpV3Data data;

        public FlLayerIgmpV3Query Query
        {
            get { return data as FlLayerIgmpV3Query; }
            set
            {
                data = value;
                Type = FlIgmpV3Types.Query;
            }
        }

        public FlLayerIgmpV3Report Report
        {
            get { return data as FlLayerIgmpV3Report; }
            set
            {
                data = value;
                Type = FlIgmpV3Types.Report;
            }
        }

        public FlLayerIgmpV3()
        {
            Query = new FlLayerIgmpV3Query();
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write((byte)Type);
            data.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            Type = (FlIgmpV3Types)b.ReadByte();
            switch (Type)
            {
                case FlIgmpV3Types.Query:
                    data = new FlLayerIgmpV3Query(b);
                    break;
                case FlIgmpV3Types.Report:
                    data = new FlLayerIgmpV3Report(b);
                    break;
                default:
                    throw new FrameLibException("Unknown IGMPv3 type " + Type);
            }
        }

        /// <summary>
        /// Fills the checksum.
        /// </summary>
        public void FillDynamicFields()
        {
            data.Checksum = GenerateChecksum();
        }

        /// <summary>
        /// Calculates the checksum over the whole message (with a zero checksum field) but does not
        /// store it.
        /// </summary>
        public ushort GenerateChecksum()
        {
            ushort origCs = data.Checksum;
            data.Checksum = 0;
            MemoryStream stream = new MemoryStream();
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(stream);
            Pack(writer);
            writer.Close();
            ushort cs = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(stream.ToArray());
            data.Checksum = origCs;
            return cs;
        }
    }
}
