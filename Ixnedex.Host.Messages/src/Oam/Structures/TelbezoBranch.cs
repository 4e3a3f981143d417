/*
 * One-byte branch codes that classify a variable container; End is zero and the other codes are
 * not contiguous.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoBranch : byte
    {
        End = 0,
        Attribute = 7,
        Action = 9,
        OldManagementObject = 54,
        ManagementObject = 55,
        ExtAttribute = 199,
        ExtAction = 201,
    }
}
