/*
 * One-byte policing switch: 0 is disabled and 1 is enabled; the enabled config class fixes its
 * value to Enabled.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoEthPortPolicingEnable : byte
    {
        Disabled = 0,
        Enabled = 1,
    }
}
