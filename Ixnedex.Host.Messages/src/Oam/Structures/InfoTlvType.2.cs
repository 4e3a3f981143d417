/*
 * One-byte type codes for information TLVs, with End as zero and OrganizationSpecific as 0xfe.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum InfoTlvType : byte
    {
        End = 0,
        Local = 1,
        Remote = 2,
        OrganizationSpecific = 0xfe,
    }
}
