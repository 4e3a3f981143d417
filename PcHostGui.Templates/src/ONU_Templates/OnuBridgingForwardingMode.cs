/*
 * Byte-backed ONU bridge forwarding modes; MacAccessControl implicitly takes 0x01.
 */
namespace PcHostGui.Templates.ONU_Templates
{
    public enum OnuBridgingForwardingMode : byte
    {
        Forward8021d = 0x00,
        MacAccessControl,
    }
}
