using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// First PPPoE header byte: the version in the high nibble and the type in the low nibble.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlPppoeVat : IPackable
    {
        public PppoeVersion Version
        {
            get { return (PppoeVersion)(byte)(vat >> 4); }
            set {
                // Only the low four bits of the version survive the shift into the high nibble.
                vat = (byte)((byte)(vat & 0x0f) | (byte)(((byte)value) << 4));
            }
        }

        public PppoeType Type
        {
            get { return (PppoeType)(byte)(vat & 0x0f); }
            set { vat = (byte)((byte)(vat & 0xf0) | (byte)value & 0x0f); }
        }

        /// <summary>
        /// 0x11 means version 1 and type 1.
        /// </summary>
        private byte vat = 0x11;

        public FlPppoeVat() { }

        public FlPppoeVat(BinaryReader b)
        {
            Unpack(b);
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(vat);
        }

        public void Unpack(BinaryReader b)
        {
            vat = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
