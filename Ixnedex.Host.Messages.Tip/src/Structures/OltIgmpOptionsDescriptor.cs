/*
 * Defines 16-bit IGMP options. Two bits enable checksum checks, and two 2-bit fields select the
 * IGMP and MLD modes. The descriptor exposes every bit as a separate flag, so a mode is set by
 * choosing its two bits together. The descriptor text gives the meaning of each two-bit mode
 * value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Enum

    [Flags]
    public enum OltIgmpOptions : ushort
    {
        CheckIgmpCheckSum = 1,
        CheckIgmpIpCheckSum = 2,
        /// <summary>
        /// IgmpModeBit0 and IgmpModeBit1 form a two-bit number, (value &gt;&gt; 2) &amp; 3. Setting
        /// only IgmpModeBit0 gives mode 1, which the descriptor names IGMPv3.
        /// </summary>
        IgmpModeBit0 = 4,
        IgmpModeBit1 = 8,
        /// <summary>
        /// The MLD mode is (value &gt;&gt; 4) &amp; 3. For a raw value of 36 (32 + 4) the MLD mode
        /// is 2, MLDv2, and the IGMP mode is 1, IGMPv3.
        /// </summary>
        MldModeBit0 = 16,
        MldModeBit1 = 32
    }

    #endregion

    #region Descriptor

    internal sealed class OltIgmpOptionsDescriptor : EnumDescriptor<OltIgmpOptions, UInt16>
    {
        public override String ShortName { get { return "OltIgmpOptions"; } }
        public override String LongName { get { return "OLT IGMP Options"; } }
        public override String Description { get { return "OLT IGMP options"; } }

        public override ICategory Category { get { return Categories.Igmp; } }
        /// <summary>
        /// Flags is true even for the mode bits, so they are shown one bit at a time and not as a
        /// single mode choice.
        /// </summary>
        public override Boolean Flags { get { return true; } }

        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[] {
                new EnumEntryDescriptor<UInt16>("CheckIgmpCheckSum", "Check IGMP Check Sum", "Validate IGMP checksum", 1),
                new EnumEntryDescriptor<UInt16>("CheckIgmpIpCheckSum", "Check IGMP IP Check Sum", "Validate IP checksum", 2),
                new EnumEntryDescriptor<UInt16>("IgmpModeBit0", "IGMP Mode Bit0", "Low-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)", 4),
                new EnumEntryDescriptor<UInt16>("IgmpModeBit1", "IGMP Mode Bit1", "High-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)", 8),
                new EnumEntryDescriptor<UInt16>("MldModeBit0", "Mld Mode Bit0", "Low-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)", 16),
                new EnumEntryDescriptor<UInt16>("MldModeBit1", "Mld Mode Bit1", "High-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)", 32),
            };
        }
    }

    #endregion
}
