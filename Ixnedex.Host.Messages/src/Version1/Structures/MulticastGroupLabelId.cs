/*
 * Byte ids for multicast group label formats: None is 0 and VlanIpV4 is 1.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum MulticastGroupLabelId : byte
    {
        None = 0x00,
        VlanIpV4 = 0x01,
    }
}
