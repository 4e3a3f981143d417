/*
 * One-byte OAM opcodes: 0x00 to 0x04 for five named kinds, and 0xfe for organization-specific
 * messages.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum OamOpcode : byte
    {
        Info = 0x00,
        EventNotification = 0x01,
        VarRequest = 0x02,
        VarResponse = 0x03,
        LoopbackControl = 0x04,
        OrganizationSpecific = 0xfe,
    }
}
