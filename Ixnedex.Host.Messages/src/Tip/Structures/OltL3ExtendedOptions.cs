/*
 * 16-bit mask on bits 0 to 3; the same names sit at bits 17 to 20 of OltIPv4DhcpModeBits.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltL3ExtendedOptions : ushort
    {
        None = 0,
        DisableDnInformAckReplyValidation = 0x0001,
        DisableUpReleaseValidation = 0x0002,
        DisableUpDeclineValidation = 0x0004,
        OverwriteClientOption82 = 0x0008
    }
}
