/*
 * Flags enum of ONU services; each member owns one bit, so values combine with OR.
 */
using System;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO {
    [Flags]
    public enum TelbezoOnuSupportedServices : int {
        /// <summary>
        /// Zero value: HasFlag(None) is always true.
        /// </summary>
        None            = 0x0000,
        GigEthernet     = 0x0001,
        FastEthernet    = 0x0002,
        Voip            = 0x0004,
        Tdm             = 0x0008,
    }
}
