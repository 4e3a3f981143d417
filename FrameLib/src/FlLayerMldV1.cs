using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Packet layer for creating MLDv1 messages
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerMldV1 : FlLayer
    {
        //
        // Properties
        //
        /// <summary>
        /// Gets/sets the layer type
        /// </summary>
        public FlMldV1Type Type { get; set; }
        
        /// <summary>
        /// Reserved field for future use - Set by sender & Ignored by receiver per RFC 2710
        /// </summary>
        public byte Reserved0 { get; set; }

        /// <summary>
        /// Gets/sets the layer checksum
        /// </summary>
        public ushort Checksum { get; set; }

        /// <summary>
        /// The value for the maximum response delay calculated in Listener as MaxRespCode / 1000 per RFC 2710
        /// </summary>
        public ushort MaxResponseDelay { get; set; }

        /// <summary>
        /// Reserved field for future use - Set by sender & Ignored by receiver per RFC 2710
        /// </summary>
        public ushort Reserved1 { get; set; }

        /// <summary>
        /// Gets/sets the multicast group IPv6 Address
        /// </summary>
        public Ipv6Address Group { get; set; }

        
        //
        // Methods
        //
        /// <summary>
        /// Creates an instance of FlLayerMldV1
        /// </summary>
        public FlLayerMldV1()
        {
            // The default maximum response delay is set to 32767.
            MaxResponseDelay = 32767;
            // Group is created here because Unpack fills the existing instance in place.
            Group = new Ipv6Address();
        }


        /// <summary>
        /// Create an instance of FlLayerMldV1 from a BinaryReader
        /// </summary>
        public FlLayerMldV1(BinaryReader b) : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Packs the instance into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            // The layout is type, reserved, checksum, delay, reserved and then the 16-byte group,
            // 24 bytes in all.
            b.Write((byte)Type);
            b.Write(Reserved0);
            b.Write(Checksum);
            b.Write(MaxResponseDelay);
            b.Write(Reserved1);
            Group.Pack(b);
        }


        /// <summary>
        /// Unpacks the instance from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            Type = (FlMldV1Type)b.ReadByte();
            Reserved0 = b.ReadByte();
            Checksum = b.ReadUInt16();
            MaxResponseDelay = b.ReadUInt16();
            Reserved1 = b.ReadUInt16();
            Group.Unpack(b);
        }


        /// <summary>
        /// Fills all dynamic fields such as checksums
        /// </summary>
        /// <param name="ipv6">IPv6 layer carrying the message, for the pseudo-header</param>
        public void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            // This stores the checksum that GenerateChecksum works out over the IPv6 pseudo-header
            // and this message.
            Checksum = GenerateChecksum(ipv6);
        }


        /// <summary>
        /// Calculates the layer checksum but does not fill in the property
        /// </summary>
        /// <param name="ipv6">IPv6 layer carrying the message, for the pseudo-header</param>
        /// <returns></returns>
        public ushort GenerateChecksum(FlLayerIpv6 ipv6)
        {
            var origCs = Checksum;
            // The checksum field is zero while the sum is taken, and the old value is restored
            // afterwards.
            Checksum = 0;
            var stream = new MemoryStream();
            var writer = new BigEndianBinaryWriter(stream);
            // The sum covers the IPv6 pseudo-header (source, destination, the 32-bit message length,
            // three zero bytes and next header 58) and then these 24 bytes.
            ipv6.Header.Source.Pack(writer);
            ipv6.Header.Destination.Pack(writer);
            writer.Write((uint)GetLength());
            writer.Write(new byte[3]);
            writer.Write((byte)IpProtocol.IcmpV6);
            Pack(writer);
            writer.Close();
            var cs = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(stream.ToArray());
            Checksum = origCs;
            return cs;
        }
    }
}
