/*
 * Byte-sized IPv6 multicast scope values; gaps between the numbers, such as 3 and 4, have no names
 * here.
 */
namespace Utilities
{
    /// <summary>
    /// Taken from RFC 1884
    /// </summary>
    public enum Ipv6McastScope : byte
    {
        Reserved = 0x00,

        NodeLocal = 0x01,

        LinkLocal = 0x02,

        SiteLocal = 0x05,

        OrganizationLocal = 0x08
    }
}
