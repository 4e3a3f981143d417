/*
 * One-byte bridge mode from 0 to 3; the default of 0 is Disabled.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuRstpBridgeMode : byte
    {
        Disabled = 0,
        PassThrough = 1,
        Enabled = 2,
        KTLoopDetect = 3,
    }
}
