/*
 * Byte-sized FEC mode codes 0 to 4, listed here from the highest value down.
 */
namespace Utilities
{
    public enum PortFecMode : byte
    {
        HostMgmntMode = 4,
        PerOnu = 3,
        PerLink = 2,
        Enabled = 1,
        Disabled = 0
    }
}
