/*
 * Values start at 1, so the default of 0 is neither state.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuFastLeaveState : byte
    {
        Disabled = 1,
        Enabled = 2
    }
}
