/*
 * Sixteen-bit leaf codes for extended actions; the values are sparse, with UnknownExtAct as zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoLeafExtAction : ushort
    {
        UnknownExtAct = 0x00,
        ResetOnu = 0x01,
        FastLeaveAdminControl = 0x48,
        MultiLlidAdminControl = 0x202,
        ResetCard = 0x401,
    }
}
