using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
    IGMP messages are encapsulated in IP datagrams, with an IP protocol 
    number of 2.
    
    0                   1                   2                   3
    0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    |Version| Type  |    Unused     |           Checksum            |
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    |                         Group Address                         |
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    */

    #endregion

    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlLayerIgmpV1 : FlLayer
    {
        /// <summary>
        /// Vat
        /// </summary>
        public FlIgmpV1Vat Vat { get; set; }

        /// <summary>
        /// Reserved, should be zero
        /// </summary>
        public byte Reserved { get; set; }

        /// <summary>
        /// Checksum of the IGMP part of this message
        /// </summary>
        public ushort Checksum { get; set; }

        /// <summary>
        /// Group address
        /// </summary>
        public IpAddress Group { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlLayerIgmpV1()
            : base()
        {
            // Both are created up front so Unpack can fill them in place.
            Vat = new FlIgmpV1Vat();
            Group = new IpAddress();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlLayerIgmpV1(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #region Overrides

        /// <summary>
        /// The write order here must match Unpack and the layout above: Vat, Reserved, Checksum,
        /// then Group.
        /// </summary>
        public override void Pack(BinaryWriter b)
        {
            Vat.Pack(b);
            b.Write(Reserved);
            b.Write(Checksum);
            Group.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            Vat.Unpack(b);
            Reserved = b.ReadByte();
            Checksum = b.ReadUInt16();
            Group.Unpack(b);
        }

        /// <summary>
        /// This generates and sets dynamic variables
        /// For IGMPV1 only checksum is a computed value
        /// </summary>
        public void FillDynamicFields()
        {
            Checksum = GenerateChecksum();
        }

        public ushort GenerateChecksum()
        {
            // This is tricky to calculate since the checksum is a standard IP checksum
            // except that this is not always an IP encapsulated message.
            ushort checksumValue = Checksum;
            // The checksum is computed with its own field set to zero.
            Checksum = 0; // Null it out

            // Have to pack stuff together so we can calculate checksum

            MemoryStream ms = new MemoryStream();
            // Packs in big-endian network order, the byte order the checksum is computed over.
            BigEndianBinaryWriter packer = new BigEndianBinaryWriter(ms);
            Pack(packer);
            packer.Close();

            // The IPv4 header checksum routine is run over the whole packed IGMP message.
            ushort csValue = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());

            // Restoring the old value keeps GenerateChecksum free of side effects.
            // FillDynamicFields does the assignment.
            Checksum = checksumValue; // Restore saved off value

            return csValue;
        }

        #endregion //Overrides
    }
}
