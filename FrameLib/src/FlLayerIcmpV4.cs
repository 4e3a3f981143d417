using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
    ICMP for IPv4

      These messages are carried in IPv4 datagrams with an IP protocol
      number of 1.  The ICMP header occurs after the IPv4 header and
      before any data.The format of the ICMP header is as follows:

      0                   1                   2                   3
      0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1

      +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
      |     Type      |     Code      |          Checksum             |
      +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
      |                     Rest of header                            |
      +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
     */

    #endregion

    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlLayerIcmpV4 : FlLayer
    {
        /// <summary>
        /// Holds a single message body. Echo and EchoReply each return null when data holds the
        /// other type.
        /// </summary>
        private FlLayerIcmpV4Data data;

        public FlLayerIcmpV4DataEcho Echo
        {
            get { return data as FlLayerIcmpV4DataEcho; }
            set { data = value; }
        }

        public FlLayerIcmpV4DataEchoReply EchoReply
        {
            get { return data as FlLayerIcmpV4DataEchoReply; }
            set { data = value; }
        }

        public FlLayerIcmpV4()
            : base()
        {
        }

        public FlLayerIcmpV4(BinaryReader b, FlLayerIpv4 ipv4)
            : this()
        {
            Unpack(b, ipv4);
        }

        #region Overrides

        public override void Pack(BinaryWriter b)
        {
            // data must be set first, either by Unpack or by the Echo or EchoReply setter. A
            // freshly constructed layer has none.
            data.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            // ICMPv4 parsing needs the IPv4 layer, so only the two-argument overload can be used.
            throw new System.ApplicationException("Cannot use because we require specific context information to unpack");
        }

        public void Unpack(BinaryReader b, FlLayerIpv4 ipv4)
        {
            data = FlLayerIcmpV4Data.UnpackData(b, ipv4);
        }

        /// <summary>
        /// This generates and sets dynamic variables
        /// For Ipv4 only checksum is a computed value
        /// </summary>
        public void FillDynamicFields()
        {
            data.Checksum = GenerateChecksum();
        }

        public ushort GenerateChecksum()
        {
            // This is tricky to calculate since the checksum is a standard IP checksum
            // except that this is not always an IP encapsulated message.
            ushort checksumValue = data.Checksum;
            // The checksum is computed over the message with its own checksum field set to zero.
            data.Checksum = 0; // Null it out

            // Have to pack stuff together so we can calculate checksum

            MemoryStream ms = new MemoryStream();
            // Packs in big-endian network order, the byte order the checksum is computed over.
            BigEndianBinaryWriter packer = new BigEndianBinaryWriter(ms);
            Pack(packer);
            packer.Close();

            // The IPv4 header checksum routine is applied to the whole ICMP message here.
            ushort csValue = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());

            // Restoring the old value means GenerateChecksum never changes the layer. Only
            // FillDynamicFields stores the result.
            data.Checksum = checksumValue; // Restore saved off value

            return csValue;
        }

        #endregion
    }
}
