/*
 * Dos counter ids; None is 0x00, DroppedFrames 0x01, and All takes 0xFF.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatDos : byte
    {
        None = 0x00,
        DroppedFrames = 0x01,
        All = 0xFF,
    }
}
