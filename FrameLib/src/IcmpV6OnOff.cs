/*
 * Holds byte-sized ICMPv6 values: an off/on switch and the neighbor discovery option type codes.
 */
namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/icmpv6.htm

    public enum FlIcmpV6OnOff : byte
    {
        Off = 0,
        On = 1,
    }

    public enum FlIcmpV6NdOptionType : byte
    {
        SourceLinkLayerAddr = 1,
        TargetLinkLayerAddr = 2,
        PrefixInfo          = 3,
        RedirectHeader      = 4,
        MTU                 = 5
    }
}
