/*
 * One-byte group-type code; 0 and 7 have no member, and End takes 0xFF.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum MulticastGroupType : byte
    {
        DomainID = 1,
        Vid = 2,
        IPv4SA = 3,
        IPv4DA = 4,
        IPv6SA = 5,
        IPv6DA = 6,
        MacDA = 8,
        End = 0xFF
    }
}
