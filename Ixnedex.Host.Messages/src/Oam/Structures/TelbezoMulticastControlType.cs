/*
 * One-byte codes for the five multicast control types, numbered 0 to 4 without gaps.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMulticastControlType : byte
    {
        GdaMacOnly = 0,
        GdaMacPlusVlanID = 1,
        GdaMacPlusIPSA = 2,
        GdaIPPlusMcastVlanID = 3,
        GdaIPv6PlusMcastVlanID = 4,
    }
}
