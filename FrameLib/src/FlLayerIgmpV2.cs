using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Layer class for IGMP v1 and v2
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerIgmpV2 : FlLayer
    {
        //
        // Properties
        //
        /// <summary>
        /// Gets/sets the layer type
        /// </summary>
        public FlIgmpV2Type Type { get; set; }

        /// <summary>
        /// Gets/sets the max response time in seconds
        /// </summary>
        public byte MaxResponseTime { get; set; }

        /// <summary>
        /// Gets/sets the layer checksum
        /// </summary>
        public ushort Checksum { get; set; }

        /// <summary>
        /// Gets/sets the multicast group
        /// </summary>
        public IpAddress Group { get; set; }

        
        //
        // Methods
        //
        /// <summary>
        /// Creates an instance of FlLayerIgmpV2
        /// </summary>
        public FlLayerIgmpV2()
        {
            // Group is created here because Unpack fills the existing instance instead of
            // replacing it.
            Group = new IpAddress();
        }


        /// <summary>
        /// Packs the instance into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            b.Write((byte)Type);
            b.Write(MaxResponseTime);
            b.Write(Checksum);
            Group.Pack(b);
        }


        /// <summary>
        /// Unpacks the instance from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            Type = (FlIgmpV2Type)b.ReadByte();
            MaxResponseTime = b.ReadByte();
            Checksum = b.ReadUInt16();
            Group.Unpack(b);
        }


        /// <summary>
        /// Fills all dynamic fields such as checksums
        /// </summary>
        public void FillDynamicFields()
        {
            // Checksum is zeroed during the calculation and restored afterwards, so this call is
            // what actually stores the new value.
            Checksum = GenerateChecksum();
        }


        // See RFC 2236
        /// <summary>
        /// Calculates the layer checksum but does not fill in the property
        /// </summary>
        /// <returns></returns>
        public ushort GenerateChecksum()
        {
            var origCs = Checksum;
            // The checksum field must be zero while the sum is taken; otherwise the old value
            // would be folded into the new one.
            Checksum = 0;
            var stream = new MemoryStream();
            var writer = new BigEndianBinaryWriter(stream);
            Pack(writer);
            writer.Close();
            // The IPv4 header one's-complement routine is applied to the 8-byte IGMP message; no
            // pseudo-header is involved.
            var cs = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(stream.ToArray());
            // Restoring the old value keeps GenerateChecksum free of side effects, so it can be
            // compared against a received Checksum.
            Checksum = origCs;
            return cs;
        }
    }
}
