/*
 * Byte mode codes: 0 for IGMP snooping and 1 for TelbezoControllable.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuMulticastSwitchingMode : byte
    {
        IgmpSnooping = 0x00,
        TelbezoControllable = 0x01,
    }
}
