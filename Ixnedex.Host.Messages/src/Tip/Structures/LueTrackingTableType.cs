/*
 * One-byte table kind; Binary (0) also sets the starting number of LueDataPortTableSel.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LueTrackingTableType : byte
    {
        Binary =0,
        Linear=1,
    }
}
