/*
 * AppCapture counter ids; None is 0x00 and All takes 0xFF rather than a bit mask.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatAppCapture : byte
    {
        None = 0x00,
        FramesCaptured = 0x01,
        All = 0xFF
    }
}
