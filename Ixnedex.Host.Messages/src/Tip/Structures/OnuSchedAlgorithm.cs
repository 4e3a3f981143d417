namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    /// <summary>
    /// The supported scheduling algorithms for ONU queues.
    /// </summary>
    [Flags]
    public enum OnuSchedAlgorithm : byte
    {
        /// <summary>
        /// This is a flags byte. Only bit 0 is defined, so any other set bit has no named meaning
        /// here.
        /// </summary>
        None = 0,
        StrictPri = (1 << 0),
    }
}
