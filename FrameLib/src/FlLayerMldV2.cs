using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// MLDv2 message: the ICMPv6 type byte, followed by a query or a report body. The checksum is
    /// computed over the IPv6 pseudo-header and the message the same way as for MLDv1
    /// (FlLayerMldV1.GenerateChecksum).
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerMldV2 : FlLayer
    {
        public FlMldV2Type Type { get; set; }

        /// <summary>
        /// The message body, a query or a report.
        /// </summary>
        public FlLayerMldV2Data data;

        public FlLayerMldV2Query Query
        {
            get { return data as FlLayerMldV2Query; }
            set
            {
                data = value;
                Type = FlMldV2Type.Query;
            }
        }

        public FlLayerMldV2Report Report
        {
            get { return data as FlLayerMldV2Report; }
            set
            {
                data = value;
                Type = FlMldV2Type.Report;
            }
        }

        public FlLayerMldV2()
        {
            Query = new FlLayerMldV2Query();
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write((byte)Type);
            data.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            Type = (FlMldV2Type)b.ReadByte();
            switch (Type)
            {
                case FlMldV2Type.Query:
                    data = new FlLayerMldV2Query(b);
                    break;
                case FlMldV2Type.Report:
                    data = new FlLayerMldV2Report(b);
                    break;
                default:
                    throw new FrameLibException("Unknown MLDv2 type " + Type);
            }
        }

        /// <summary>
        /// Fills the checksum.
        /// </summary>
        public void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            data.Checksum = GenerateChecksum(ipv6);
        }

        /// <summary>
        /// Calculates the checksum (with a zero checksum field) but does not store it.
        /// </summary>
        public ushort GenerateChecksum(FlLayerIpv6 ipv6)
        {
            ushort origCs = data.Checksum;
            data.Checksum = 0;
            MemoryStream stream = new MemoryStream();
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(stream);
            ipv6.Header.Source.Pack(writer);
            ipv6.Header.Destination.Pack(writer);
            writer.Write((uint)GetLength());
            writer.Write(new byte[3]);
            writer.Write((byte)IpProtocol.IcmpV6);
            Pack(writer);
            writer.Close();
            ushort cs = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(stream.ToArray());
            data.Checksum = origCs;
            return cs;
        }
    }
}
