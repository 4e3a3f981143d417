using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// First IPv4 header byte: the version in the high nibble and the header length in 32-bit words
    /// in the low nibble.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpv4Vhl : IPackable
    {
        public byte Version
        {
            get { return (byte)(vhl >> 4); }
            // Only the low four bits of the value survive the shift into the high nibble.
            set { vhl = (byte)((byte)(vhl & 0x0f) | (byte)(value << 4)); }
        }

        public byte HeaderLength
        {
            get { return (byte)(vhl & 0x0f); }
            set { vhl = (byte)((byte)(vhl & 0xf0) | (byte)(value & 0x0f)); }
        }

        /// <summary>
        /// 0x45 means version 4 with a header length of 5 words, which is 20 bytes and carries no
        /// options.
        /// </summary>
        private byte vhl = 0x45;

        public FlIpv4Vhl() { }

        public FlIpv4Vhl(BinaryReader b)
        {
            Unpack(b);
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(vhl);
        }

        public void Unpack(BinaryReader b)
        {
            vhl = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
