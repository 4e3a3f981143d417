namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// The codes run from 0 to 3.
    /// </summary>
    public enum LoopbackPayloadType : byte
    {
        /// <summary>
        /// Transmit numbered frames with an incrementing value from 0-254, odd frames will use 0x55555555, even frames
        /// 0xAAAAAAAA.
        /// </summary>
        Incrementing = 0x00,

        /// <summary>
        /// Transmit frames with pseudo-random data.
        /// </summary>
        Random = 0x01,

        /// <summary>
        /// Transmit frames will all bits set to 1.
        /// </summary>
        AllOnes = 0x02,

        /// <summary>
        /// Transmit frames will all bits set to 0.
        /// </summary>
        AllZeroes = 0x03
    }
}
