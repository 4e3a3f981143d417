/*
 * One-byte multicast VLAN operations, numbered 0 to 3 from Delete to List.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMulticastVlanOperation : byte
    {
        Delete = 0,
        Add = 1,
        Clear = 2,
        List = 3,
    }
}
