using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// A DUID built from a link-layer address (DUID-LL, DUID-LLT): after the DUID type comes the
    /// 2-byte hardware type, 1 for Ethernet.
    /// </summary>
    public abstract class FlDhcpV6DuidAddressBase : FlDhcpV6DuidBase
    {
        protected FlDhcpV6DuidAddressBase()
        {
            HardwareType = 1;
        }

        public ushort HardwareType { get; set; }

        public abstract MacAddress Address { get; set; }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(HardwareType);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            HardwareType = b.ReadUInt16();
        }
    }
}
