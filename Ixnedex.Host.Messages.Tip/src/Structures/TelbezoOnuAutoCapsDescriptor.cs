/*
 * Describes the TelbezoOnuAutoCaps enum to the message framework. It supplies the short and long
 * names, a description and the Telbezo category, and reports Flags as false. Unlike the byte-based
 * descriptors beside it, this one uses ushort as the value type, so every entry carries its member
 * cast to ushort. GetEntries lists twenty-one members, each written out by hand.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Descriptor for <see cref="TelbezoOnuAutoCaps"/>
    /// </summary>
    internal sealed class TelbezoOnuAutoCapsDescriptor : EnumDescriptor<TelbezoOnuAutoCaps, ushort> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            // Matches the enum's type name exactly and may serve as its key in lookups.
            get { return "TelbezoOnuAutoCaps"; }
        }

        public override string LongName {
            // A spaced-out form of the short name, used as the readable title.
            get { return "Telbezo ONU Auto Caps"; }
        }

        public override string Description {
            // Unlike the entries, which repeat their short names, this type-level text gives a
            // fuller explanation.
            get { return "ONU auto-negotiation abilities. For further details see 802.3 2005 Section 2 30.6.1.1.1.5/6"; }
        }

        public override ICategory Category {
            // Places this descriptor in the same Telbezo group as the other label and
            // authentication descriptors.
            get { return Categories.Telbezo; }
        }

        public override bool Flags {
            // Returns false, the same as the other enum descriptors here, even though the member
            // names describe separate abilities. Changing it would change how the framework treats
            // these values.
            get { return false; }
        }

        /* IEnumDescriptor Overrides */

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries() {
            // Each entry pairs a name and a display name with the enum member cast to ushort. The
            // description repeats the short name. The order here is display order only and does
            // not affect values. A member added to TelbezoOnuAutoCaps needs a line here to appear.
            return new EnumEntryDescriptor<ushort>[] {
                new EnumEntryDescriptor<ushort>("OamAutoCapGlobal", "Oam Auto Cap Global", "OamAutoCapGlobal", (ushort)TelbezoOnuAutoCaps.OamAutoCapGlobal),
                new EnumEntryDescriptor<ushort>("OamAutoCapOther", "Oam Auto Cap Other", "OamAutoCapOther", (ushort)TelbezoOnuAutoCaps.OamAutoCapOther),
                new EnumEntryDescriptor<ushort>("OamAutoCapUnknown", "Oam Auto Cap Unknown", "OamAutoCapUnknown", (ushort)TelbezoOnuAutoCaps.OamAutoCapUnknown),
                new EnumEntryDescriptor<ushort>("OamAutoCap10T", "Oam Auto Cap10 T", "OamAutoCap10T", (ushort)TelbezoOnuAutoCaps.OamAutoCap10T),
                new EnumEntryDescriptor<ushort>("OamAutoCap100T4", "Oam Auto Cap100 T4", "OamAutoCap100T4", (ushort)TelbezoOnuAutoCaps.OamAutoCap100T4),
                new EnumEntryDescriptor<ushort>("OamAutoCap100TX", "Oam Auto Cap100 T X", "OamAutoCap100TX", (ushort)TelbezoOnuAutoCaps.OamAutoCap100TX),
                new EnumEntryDescriptor<ushort>("OamAutoCap100T2", "Oam Auto Cap100 T2", "OamAutoCap100T2", (ushort)TelbezoOnuAutoCaps.OamAutoCap100T2),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000X", "Oam Auto Cap1000 X", "OamAutoCap1000X", (ushort)TelbezoOnuAutoCaps.OamAutoCap1000X),
                new EnumEntryDescriptor<ushort>("OamAutoCapRemFault1", "Oam Auto Cap Rem Fault1", "OamAutoCapRemFault1", (ushort)TelbezoOnuAutoCaps.OamAutoCapRemFault1),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000T", "Oam Auto Cap1000 T", "OamAutoCap1000T", (ushort)TelbezoOnuAutoCaps.OamAutoCap1000T),
                new EnumEntryDescriptor<ushort>("OamAutoCap10TFD", "Oam Auto Cap10 T F D", "OamAutoCap10TFD", (ushort)TelbezoOnuAutoCaps.OamAutoCap10TFD),
                new EnumEntryDescriptor<ushort>("OamAutoCap100TXFD", "Oam Auto Cap100 T X F D", "OamAutoCap100TXFD", (ushort)TelbezoOnuAutoCaps.OamAutoCap100TXFD),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxPause", "Oam Auto Cap Fdx Pause", "OamAutoCapFdxPause", (ushort)TelbezoOnuAutoCaps.OamAutoCapFdxPause),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxAPause", "Oam Auto Cap Fdx A Pause", "OamAutoCapFdxAPause", (ushort)TelbezoOnuAutoCaps.OamAutoCapFdxAPause),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxSPause", "Oam Auto Cap Fdx S Pause", "OamAutoCapFdxSPause", (ushort)TelbezoOnuAutoCaps.OamAutoCapFdxSPause),
                new EnumEntryDescriptor<ushort>("OamAutoCapFdxBPause", "Oam Auto Cap Fdx B Pause", "OamAutoCapFdxBPause", (ushort)TelbezoOnuAutoCaps.OamAutoCapFdxBPause),
                new EnumEntryDescriptor<ushort>("OamAutoCap100T2FD", "Oam Auto Cap100 T2 F D", "OamAutoCap100T2FD", (ushort)TelbezoOnuAutoCaps.OamAutoCap100T2FD),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000XFD", "Oam Auto Cap1000 X F D", "OamAutoCap1000XFD", (ushort)TelbezoOnuAutoCaps.OamAutoCap1000XFD),
                new EnumEntryDescriptor<ushort>("OamAutoCapRemFault2", "Oam Auto Cap Rem Fault2", "OamAutoCapRemFault2", (ushort)TelbezoOnuAutoCaps.OamAutoCapRemFault2),
                new EnumEntryDescriptor<ushort>("OamAutoCap1000TFD", "Oam Auto Cap1000 T F D", "OamAutoCap1000TFD", (ushort)TelbezoOnuAutoCaps.OamAutoCap1000TFD),
                new EnumEntryDescriptor<ushort>("OamAutoCapIsoEthernet", "Oam Auto Cap Iso Ethernet", "OamAutoCapIsoEthernet", (ushort)TelbezoOnuAutoCaps.OamAutoCapIsoEthernet),
            };
        }
    }
}
