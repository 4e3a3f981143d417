/*
 * Byte-sized port speed codes 0 to 4, ordered from Mbps10 up to Gbps10.
 */
namespace Utilities
{
    public enum PortSpeed : byte
    {
        Mbps10 = 0,
        Mbps100 = 1,
        Gbps1 = 2,
        Gbps1Up2Dn = 3,
        Gbps10 = 4
    }
}
