/*
 * 16-bit option mask. Bits 1 to 5 and 8 to 10 are defined, and bits 0, 6, 7 and 11 to 15 have no
 * member.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum LaserInfoOptions : ushort
    {
        None = 0,
        LoSImplementedStandard = 0x0002,
        LoSImplementedInverted = 0x0004,
        TxFaultImplemented = 0x0008,
        TxDisableImplemented = 0x0010,
        RateSelectImplemented = 0x0020,
        LinearResceiverOutput = 0x0100,
        PowerLevel2 = 0x0200,
        CooledTransceiver = 0x0400
    }
}
