/*
 * One-byte run mode from 0 to 4; zero, the default, is Off.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltOpticalRunMode : byte
    {
        Off = 0,
        On = 1,
        NoIdle = 2,
        Idle = 3,
        Single = 4
    };
}
