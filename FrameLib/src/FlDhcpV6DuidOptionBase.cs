using System.IO;

namespace FrameLib
{
    /// <summary>
    /// An option whose body is a DUID (client identifier, server identifier).
    /// </summary>
    public abstract class FlDhcpV6DuidOptionBase : FlDhcpV6OptionBase
    {
        public FlDhcpV6DuidBase Duid { get; set; }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            Duid.Pack(b);
        }

        /// <summary>
        /// Reads the DUID by its type; DUID-LL and DUID-LLT are handled.
        /// </summary>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            long start = b.BaseStream.Position;
            FlDhcpV6DuidTypes type = (FlDhcpV6DuidTypes)b.ReadUInt16();
            b.BaseStream.Position = start;
            switch (type)
            {
                case FlDhcpV6DuidTypes.DuidLL:
                    Duid = new FlDhcpV6DuidLLAddress(b);
                    break;
                case FlDhcpV6DuidTypes.DuidLLT:
                    Duid = new FlDhcpV6DuidLLAddressTime(b);
                    break;
                default:
                    throw new FrameLibException("Unsupported DUID type " + type);
            }
        }

        /// <summary>
        /// The option length is the length of the DUID.
        /// </summary>
        public override void FillDynamicFields()
        {
            OptionLength = Duid.DuidLength;
        }
    }
}
