/*
 * Defines 16-bit IGMP global option bits and the descriptor that presents them as flags. Values
 * are combined by OR; for example ForwardByL3DA with HostCopyAll is 5. No member is named for
 * zero, so the empty set has no entry in the descriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Enum

    [Flags]
    public enum OltIgmpGlobalOption : ushort
    {
        /// <summary>
        /// Bits 1 and 2 choose Layer 3 forwarding by destination or source address instead of Layer
        /// 2, per the descriptor text.
        /// </summary>
        ForwardByL3DA = 1,
        ForwardByL3SA = 2,
        HostCopyAll = 4
    }

    #endregion

    #region Descriptor

    internal sealed class OltIgmpGlobalOptionDescriptor : EnumDescriptor<OltIgmpGlobalOption, UInt16>
    {
        public override String ShortName { get { return "OltIgmpGlobalOption"; } }
        public override String LongName { get { return "OLT IGMP Global Option"; } }
        public override String Description { get { return "IGMP global options"; } }

        public override ICategory Category { get { return Categories.Igmp; } }
        /// <summary>
        /// True, so any combination of the three bits is allowed.
        /// </summary>
        public override Boolean Flags { get { return true; } }

        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Each value listed here must equal its enum member; the UInt16 type matches the
            // enum's ushort base.
            return new EnumEntryDescriptor<UInt16>[] {
                new EnumEntryDescriptor<UInt16>("ForwardByL3DA", "Forward By L3 D A", "Whether or not packets are forwarded by Layer 3 Destination Address rather than Layer 2", 1),
                new EnumEntryDescriptor<UInt16>("ForwardByL3SA", "Forward By L3 S A", "Whether or not packets are forwarded by Layer 3 Source Address rather than Layer 2", 2),
                new EnumEntryDescriptor<UInt16>("HostCopyAll", "Host Copy All", "Allow the IGMP host copy feature to copy on non-provisioned VLANs", 4),
            };
        }
    }

    #endregion
}
