/*
 * Byte-backed ONU RSTP modes; Passthrough and Enabled implicitly take 1 and 2.
 */
namespace PcHostGui.Templates.ONU_Templates
{
    public enum OnuRstpBridgeModes : byte
    {
        Disabled = 0x00,
        Passthrough,
        Enabled
    }
}
