/*
 * One-byte flag without [Flags], where 0x01 is ForceReport and 0x00 is None.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum MpcpRegGateFlag : byte
    {
        None = 0x00,
        ForceReport = 0x01,
    }
}
