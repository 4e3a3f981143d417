/*
 * LueUser counter ids: Bytes 0x01 and Frames 0x02, with None 0 and All 0xFF.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatLueUser : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        All = 0xFF,
    }
}
