using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// 16-bit fragment field: the offset in the top 13 bits, 2 reserved bits, and the more-fragments
    /// bit at bit 0.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpv6ExtHdrFragmentOffset : IPackable
    {
        private ushort fragmentOffset;

        public bool IsLastFragment
        {
            // The bit is clear when this is the last fragment; the property is the reverse of the
            // protocol's "more fragments" flag.
            get { return (fragmentOffset & 0x1) == 0; }
            set {
                var val = value ? 0x0 : 0x1;
                fragmentOffset = (ushort)((fragmentOffset & 0xfffe)
                                          | (val & 0x1));
            }
        }

        public byte Reserved
        {
            get { return (byte)((fragmentOffset >> 1) & 0x03); }
            set {
                fragmentOffset = (ushort)((fragmentOffset & 0xfff9)
                                          | (value << 1) & 0x06);
            }
        }

        public ushort Offset
        {
            // The offset counts 8-byte units. For example, a raw value of 0x0019 gives offset 3
            // with the flag set.
            get { return (ushort)(fragmentOffset >> 3); }
            set {
                // Offset bits above 13 are shifted out of the ushort and lost.
                fragmentOffset = (ushort)((fragmentOffset & 0x0007)
                                          | (value << 3));
            }
        }

        public FlIpv6ExtHdrFragmentOffset() { }

        public FlIpv6ExtHdrFragmentOffset(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public void Pack(BinaryWriter b)
        {
            // BinaryWriter writes the ushort little-endian.
            b.Write(fragmentOffset);
        }

        public void Unpack(BinaryReader b)
        {
            fragmentOffset = b.ReadUInt16();
        }
    }
}
