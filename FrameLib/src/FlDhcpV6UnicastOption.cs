/*
 * Carries one IPv6 server address as a DHCPv6 option. The address is written after the base option
 * header and read back in the same order.
 */
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6UnicastOption : FlDhcpV6OptionBase
    {
        public Ipv6Address ServerAddress { get; set; }

        public FlDhcpV6UnicastOption()
            : this(new Ipv6Address())
        { }
        public FlDhcpV6UnicastOption(Ipv6Address newAddr)
        {
            OptionCode = FlDhcpV6OptCodes.Unicast;
            // Fixed at 16, the byte size of one IPv6 address.
            OptionLength = 16;
            ServerAddress = newAddr;
        }
        public FlDhcpV6UnicastOption(BinaryReader b)
            : this()
        {
            // Replaces the default address set by this() with one read from the stream.
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            ServerAddress.Pack(b);
        }
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            ServerAddress = new Ipv6Address(b);
        }
        public override void FillDynamicFields()
        {
        }
    }
}
