/*
 * Byte codes for capabilities, plain values starting at 1 rather than flags, so zero has no name.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum PSCaps : byte
    {
        DualXcvr = 1,
        OptSwitchPulse = 2,
        OptSwitchLevel = 3,
        OptSwitchLevelNoOutput = 4,
    }
}
