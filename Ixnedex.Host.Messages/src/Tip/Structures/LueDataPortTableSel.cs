/*
 * One-byte table selector whose members count up from LueTrackingTableType.Binary (0): Statistics
 * is 1, the linear channels 2–5, the FIFO channels 6–9 and Reserved 10, then Invalid jumps to
 * 0x10.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LueDataPortTableSel : byte
    {
        /// <summary>
        /// If Binary's value changes in LueTrackingTableType, every implicit member below shifts
        /// with it.
        /// </summary>
        TableSelBinary = (byte)LueTrackingTableType.Binary,
        TableSelStatistics,
        TableSelLinearChn1,
        TableSelLinearChn2,
        TableSelLinearChn3,
        TableSelLinearChn4,
        TableSelFifoRamChn1,
        TableSelFifoRamChn2,
        TableSelFifoRamChn3,
        TableSelFifoRamChn4,
        TableSelReserved,
        TableSelInvalid = 0x10
    }
}
