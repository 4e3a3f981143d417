namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public class FlIcmpV6NdTargetAddressOption : FlIcmpV6NdAddressOptionBase
    {
        public FlIcmpV6NdTargetAddressOption() : this(new MacAddress())
        {
        }

        public FlIcmpV6NdTargetAddressOption(MacAddress srcAddr)
        {
            this.Address = srcAddr;
            this.Type = FlIcmpV6NdOptionType.TargetLinkLayerAddr;
            // One unit of 8 bytes: type, length and a 6-byte MAC.
            this.Length = 1;
        }

        public FlIcmpV6NdTargetAddressOption(BinaryReader b)
            : this()
        {
            this.Unpack(b);
        }
    }
}
