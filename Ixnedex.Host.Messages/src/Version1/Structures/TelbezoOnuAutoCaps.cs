/*
 * Defines the ONU auto-negotiation ability codes as a ushort enum and registers them with the
 * message framework through a descriptor. The descriptor reports each member, in declaration
 * order, as an entry holding its name, a display name, a description equal to the name, and its
 * value cast to UInt16. An enum member added without a matching entry in GetEntries is left out of
 * what the descriptor reports.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// ONU auto-negotiation abilities. For further details see 802.3 2005 Section 2 30.6.1.1.1.5/6
    /// </summary>
    public enum TelbezoOnuAutoCaps : ushort
    {
        /// <summary>
        /// The values are distinct codes, not bit positions, and the enum has no Flags attribute.
        /// Combining members with | gives no meaningful result: OamAutoCapFdxPause (312) |
        /// OamAutoCapFdxAPause (313) is 313, which is indistinguishable from OamAutoCapFdxAPause
        /// alone.
        /// </summary>
        OamAutoCapGlobal = 0,
        OamAutoCapOther = 1,
        OamAutoCapUnknown = 2,
        OamAutoCap10T = 14,
        OamAutoCap100T4 = 23,
        OamAutoCap100TX = 25,
        OamAutoCap100T2 = 32,
        OamAutoCap1000X = 36,
        OamAutoCapRemFault1 = 37,
        OamAutoCap1000T = 40,
        OamAutoCap10TFD = 142,
        OamAutoCap100TXFD = 252,
        OamAutoCapFdxPause = 312,
        OamAutoCapFdxAPause = 313,
        OamAutoCapFdxSPause = 314,
        OamAutoCapFdxBPause = 315,
        OamAutoCap100T2FD = 322,
        OamAutoCap1000XFD = 362,
        OamAutoCapRemFault2 = 372,
        OamAutoCap1000TFD = 402,
        /// <summary>
        /// The largest code, 8029, fits the ushort underlying type (maximum 65535), so the casts in
        /// GetEntries lose nothing.
        /// </summary>
        OamAutoCapIsoEthernet = 8029,
    }

    /// <summary>
    /// ONU auto-negotiation abilities.
    /// </summary>
    internal class TelbezoOnuAutoCapsDescriptor : EnumDescriptor<TelbezoOnuAutoCaps, UInt16>
    {
        /// <summary>
        /// The category and the final false are passed to the EnumDescriptor base as they stand.
        /// </summary>
        public TelbezoOnuAutoCapsDescriptor()
            : base("TelbezoOnuAutoCaps", "Telbezo ONU Auto Caps", "ONU auto-negotiation abilities. For further details see 802.3 2005 Section 2 30.6.1.1.1.5/6", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Builds a new array on every call, so callers can't alter a shared list.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each display name puts a space before every capital letter and keeps digits with the
            // word before them, so "OamAutoCap100TX" becomes "Oam Auto Cap100 T X". The value is
            // the enum member cast to UInt16, which keeps the entry tied to the enum's numbering.
            return new EnumEntryDescriptor<UInt16>[] 
            { 
                new EnumEntryDescriptor<UInt16>("OamAutoCapGlobal", "Oam Auto Cap Global", "OamAutoCapGlobal", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapGlobal)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapOther", "Oam Auto Cap Other", "OamAutoCapOther", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapOther)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapUnknown", "Oam Auto Cap Unknown", "OamAutoCapUnknown", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapUnknown)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap10T", "Oam Auto Cap10 T", "OamAutoCap10T", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap10T)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap100T4", "Oam Auto Cap100 T4", "OamAutoCap100T4", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap100T4)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap100TX", "Oam Auto Cap100 T X", "OamAutoCap100TX", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap100TX)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap100T2", "Oam Auto Cap100 T2", "OamAutoCap100T2", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap100T2)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap1000X", "Oam Auto Cap1000 X", "OamAutoCap1000X", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap1000X)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapRemFault1", "Oam Auto Cap Rem Fault1", "OamAutoCapRemFault1", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapRemFault1)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap1000T", "Oam Auto Cap1000 T", "OamAutoCap1000T", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap1000T)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap10TFD", "Oam Auto Cap10 T F D", "OamAutoCap10TFD", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap10TFD)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap100TXFD", "Oam Auto Cap100 T X F D", "OamAutoCap100TXFD", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap100TXFD)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapFdxPause", "Oam Auto Cap Fdx Pause", "OamAutoCapFdxPause", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapFdxPause)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapFdxAPause", "Oam Auto Cap Fdx A Pause", "OamAutoCapFdxAPause", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapFdxAPause)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapFdxSPause", "Oam Auto Cap Fdx S Pause", "OamAutoCapFdxSPause", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapFdxSPause)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapFdxBPause", "Oam Auto Cap Fdx B Pause", "OamAutoCapFdxBPause", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapFdxBPause)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap100T2FD", "Oam Auto Cap100 T2 F D", "OamAutoCap100T2FD", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap100T2FD)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap1000XFD", "Oam Auto Cap1000 X F D", "OamAutoCap1000XFD", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap1000XFD)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapRemFault2", "Oam Auto Cap Rem Fault2", "OamAutoCapRemFault2", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapRemFault2)),
                new EnumEntryDescriptor<UInt16>("OamAutoCap1000TFD", "Oam Auto Cap1000 T F D", "OamAutoCap1000TFD", (UInt16)(TelbezoOnuAutoCaps.OamAutoCap1000TFD)),
                new EnumEntryDescriptor<UInt16>("OamAutoCapIsoEthernet", "Oam Auto Cap Iso Ethernet", "OamAutoCapIsoEthernet", (UInt16)(TelbezoOnuAutoCaps.OamAutoCapIsoEthernet)),
            };
        }
    }
}
