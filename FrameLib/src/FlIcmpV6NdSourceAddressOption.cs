namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public class FlIcmpV6NdSourceAddressOption : FlIcmpV6NdAddressOptionBase
    {
        public FlIcmpV6NdSourceAddressOption() : this(new MacAddress())
        {
        }

        public FlIcmpV6NdSourceAddressOption(MacAddress srcAddr)
        {
            this.Type = FlIcmpV6NdOptionType.SourceLinkLayerAddr;
            // One unit of 8 bytes holds the type, length and a 6-byte MAC.
            this.Length = 1;
            // Replaces the empty address set by the base constructor.
            this.Address = srcAddr;
        }

        public FlIcmpV6NdSourceAddressOption(BinaryReader b)
            : this()
        {
            this.Unpack(b);
        }
    }
}
