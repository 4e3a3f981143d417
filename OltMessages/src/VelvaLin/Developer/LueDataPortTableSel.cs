namespace VelvaLin.Developer;


/// <summary>
/// LUE Data port table select
/// </summary>
[CommentAttribute("LUE Data port table select")]
[MessageVisibilityAttribute(MessageVisibility.Developer)]
public enum LueDataPortTableSel : byte
{
    /// <summary>
    /// Binary router
    /// </summary>
    [CommentAttribute("")]
    TableSelBinary = 0x0,

    /// <summary>
    /// Stats
    /// </summary>
    [CommentAttribute("")]
    TableSelStatistics = 0x1,

    /// <summary>
    /// Table 1
    /// </summary>
    [CommentAttribute("")]
    TableSelLinearChn1 = 0x2,

    /// <summary>
    /// Table 2
    /// </summary>
    [CommentAttribute("")]
    TableSelLinearChn2 = 0x3,

    /// <summary>
    /// Table 3
    /// </summary>
    [CommentAttribute("")]
    TableSelLinearChn3 = 0x4,

    /// <summary>
    /// Table 4
    /// </summary>
    [CommentAttribute("")]
    TableSelLinearChn4 = 0x5,

    /// <summary>
    /// FIFO 1
    /// </summary>
    [CommentAttribute("")]
    TableSelFifoRamChn1 = 0x6,

    /// <summary>
    /// FIFO 2
    /// </summary>
    [CommentAttribute("")]
    TableSelFifoRamChn2 = 0x7,

    /// <summary>
    /// FIFO 3
    /// </summary>
    [CommentAttribute("")]
    TableSelFifoRamChn3 = 0x8,

    /// <summary>
    /// FIFO 4
    /// </summary>
    [CommentAttribute("")]
    TableSelFifoRamChn4 = 0x9,

    /// <summary>
    /// Reserved
    /// </summary>
    [CommentAttribute("")]
    TableSelReserved = 0xA,

    /// <summary>
    /// Invalid
    /// </summary>
    [CommentAttribute("")]
    TableSelInvalid = 0x10
}
