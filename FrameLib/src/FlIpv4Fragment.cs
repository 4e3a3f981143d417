using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// The IPv4 flags and fragment offset word: the flags in the top three bits
    /// (Ipv4FragmentFlags) and the offset, in 8-byte units, in the low 13 bits.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpv4Fragment : IPackable
    {
        private UInt16 value;

        public FlIpv4Fragment()
        {
        }

        public Ipv4FragmentFlags Flags
        {
            get { return (Ipv4FragmentFlags)(value & 0xE000); }
            set { this.value = (UInt16)((this.value & 0x1FFF) | ((UInt16)value & 0xE000)); }
        }

        public UInt16 Offset
        {
            get { return (UInt16)(value & 0x1FFF); }
            set { this.value = (UInt16)((this.value & 0xE000) | (value & 0x1FFF)); }
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(value);
        }

        public void Unpack(BinaryReader b)
        {
            value = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
