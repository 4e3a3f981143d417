using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Bit mask of report modes. Ixnedex with Telbezo is 0x03.
    /// </summary>
    [Flags]
    public enum EponReportModes : byte
    {
        None = 0,
        Ixnedex = 0x01,
        Telbezo = 0x02,
        Ntt = 0x04,
        Manual = 0x08,
    }
}
