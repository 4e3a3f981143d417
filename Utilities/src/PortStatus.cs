/*
 * Byte-sized port state: 0 for disabled, 1 for enabled.
 */
namespace Utilities
{
    public enum PortStatus : byte
    {
        Disabled = 0,
        Enabled = 1
    }
}
