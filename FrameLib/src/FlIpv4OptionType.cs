using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// The IPv4 option type byte: copied flag (bit 7), option class (bits 6-5) and option number
    /// (bits 4-0). For example router alert with the copied flag is 0x94.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpv4OptionType : IPackable
    {
        private byte type;

        public FlIpv4OptionType(bool copied, Ipv4OptionClass optionClass, Ipv4OptionNumber number)
        {
            Copied = copied;
            Class = optionClass;
            Number = number;
        }

        public bool Copied
        {
            get { return (type & 0x80) != 0; }
            set { type = (byte)((type & 0x7F) | (value ? 0x80 : 0)); }
        }

        public Ipv4OptionClass Class
        {
            get { return (Ipv4OptionClass)((type >> 5) & 0x03); }
            set { type = (byte)((type & 0x9F) | (((byte)value & 0x03) << 5)); }
        }

        public Ipv4OptionNumber Number
        {
            get { return (Ipv4OptionNumber)(type & 0x1F); }
            set { type = (byte)((type & 0xE0) | ((byte)value & 0x1F)); }
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(type);
        }

        public void Unpack(BinaryReader b)
        {
            type = b.ReadByte();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
