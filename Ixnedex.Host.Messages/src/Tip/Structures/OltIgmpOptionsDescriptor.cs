namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

#if NEVER_DEFINED_DUPLICATE
    /// <summary>
    /// IGMP options for OltSetIgmpOptions command (16bit)
    /// </summary>
    [Flags]
    public enum OltIgmpOptions : ushort
    {
        /// <summary>
        /// Validate IGMP checksum
        /// </summary>
        CheckIgmpCheckSum = 0x0001,

        /// <summary>
        /// Validate IP checksum
        /// </summary>
        CheckIgmpIpCheckSum = 0x0002,

        /// <summary>
        /// Low-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)
        /// </summary>
        IgmpModeBit0 = 0x0004,

        /// <summary>
        /// High-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)
        /// </summary>
        IgmpModeBit1 = 0x0008,

        /// <summary>
        /// Low-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)
        /// </summary>
        MldModeBit0 = 0x0010,

        /// <summary>
        /// High-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)
        /// </summary>
        MldModeBit1 = 0x0020
    }
#endif

    /// <summary>
    /// Definition for the OltIgmpOptions type
    /// </summary>
    internal class OltIgmpOptionsDescriptor : EnumDescriptor<OltIgmpOptions, ushort>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OltIgmpOptionsDescriptor"/> class.
        /// </summary>
        public OltIgmpOptionsDescriptor()
            : base("OltIgmpOptions", "OLT IGMP Options", "OLT IGMP options", Categories.Igmp, true)
        {
        }

        /// <summary>
        /// Gets the entries
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each bit gets its own entry, so a display shows the two-bit modes as separate bits
            // rather than as mode names. The IGMP mode is (value >> 2) & 3 and the MLD mode is
            // (value >> 4) & 3. For example, IGMPv3 with MLDv2 is 0x0004 | 0x0020 = 0x0024, and
            // zero means IGMPv1/2 with MLD disabled and neither checksum checked. Entry values
            // must stay equal to the enum members.
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("CheckIgmpCheckSum", "Check IGMP Check Sum", "Validate IGMP checksum", 0x0001),
                new EnumEntryDescriptor<ushort>("CheckIgmpIpCheckSum", "Check IGMP IP Check Sum", "Validate IP checksum", 0x0002),
                new EnumEntryDescriptor<ushort>("IgmpModeBit0", "IGMP Mode Bit0", "Low-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)", 0x0004),
                new EnumEntryDescriptor<ushort>("IgmpModeBit1", "IGMP Mode Bit1", "High-order bit of the IGMP mode enumeration (0: IGMPv1/2, 1: IGMPv3, 2: IGMPv1/2/3, 3: Disable)", 0x0008),
                new EnumEntryDescriptor<ushort>("MldModeBit0", "Mld Mode Bit0", "Low-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)", 0x0010),
                new EnumEntryDescriptor<ushort>("MldModeBit1", "Mld Mode Bit1", "High-order bit of the MLD mode enumeration (0: Disable, 1: MLDv1, 2: MLDv2, 3: MLDv1/2)", 0x0020)
            };
        }
    }
}
