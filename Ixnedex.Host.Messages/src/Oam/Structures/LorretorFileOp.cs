/*
 * Sixteen-bit operation codes for Lorretor file messages, with Head as zero.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum LorretorFileOp : ushort
    {
        Head = 0x0000,
        Data = 0x0100,
        End = 0x0200,
        Index = 0x0300,
        Ack = 0x7200,
    }
}
