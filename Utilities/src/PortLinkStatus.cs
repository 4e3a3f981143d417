/*
 * Byte-sized link state: 0 when the port is not linked, 1 when it is linked.
 */
namespace Utilities
{
    public enum PortLinkStatus : byte
    {
        NotLinked = 0,
        Linked = 1
    }
}
