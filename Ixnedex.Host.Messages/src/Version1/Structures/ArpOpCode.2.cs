/*
 * ARP operation codes, 1 for request and 2 for reply as ARP defines them, held here in one byte.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum ArpOpCode : byte
    {
        Request = 0x01,
        Reply = 0x02
    }
}
