namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Specifies the type of table that the reader will access. The 4 channels are specified to allow the onu the most
    /// flexibility in mapping the lookup traffic to the memories or accelerator cores.
    /// </summary>
    public enum LueDataPortTableSel : byte
    {
        /// <summary>
        /// The values 0x0 to 0xA are contiguous, and Reserved is 0xA. Codes 0xB to 0xF are unnamed.
        /// </summary>
        TableSelBinary                          = 0x0,      // access the binary search table 
        TableSelStatistics                      = 0x1,      // access the statistics counters
        TableSelLinearChn1                      = 0x2,      // access the first linear search table 
        TableSelLinearChn2                      = 0x3,      // access the second linear search table 
        TableSelLinearChn3                      = 0x4,      // access the third linear search table 
        TableSelLinearChn4                      = 0x5,      // access the fourth linear search table 
        TableSelFifoRamChn1                     = 0x6,      // access one chunk of entries from the fifo search table ram
        TableSelFifoRamChn2                     = 0x7,      // user friendly version of above
        TableSelFifoRamChn3                     = 0x8,
        TableSelFifoRamChn4                     = 0x9,
        TableSelReserved                        = 0xA,      // reserved
        /// <summary>
        /// Invalid is 0x10 and lies outside the range of usable selectors.
        /// </summary>
        TableSelInvalid                         = 0x10,     // invalid
    }
}
