/*
 * Describes the TelbezoMulticastLabelType enum to the message framework. It gives names, a
 * description and the Telbezo category, and lists the members as plain values rather than flags.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Descriptor for <see cref="TelbezoMulticastLabelType"/>
    /// </summary>
    internal sealed class TelbezoMulticastLabelTypeDescriptor : EnumDescriptor<TelbezoMulticastLabelType, byte> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            get { return "TelbezoMulticastLabelType"; }
        }

        public override string LongName {
            get { return "Telbezo Multicast Label Type"; }
        }

        public override string Description {
            get { return "Types of TELBEZO multicast labels"; }
        }

        public override ICategory Category {
            get { return Categories.Telbezo; }
        }

        public override bool Flags {
            get { return false; }
        }

        /* IEnumDescriptor Overrides */

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            // Lists three members, each cast to byte, the enum's underlying type in this
            // descriptor. A member added to the enum appears only if it is added here too.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("IdDa", "ID Da", "User ID and destination MAC", (byte)TelbezoMulticastLabelType.IdDa),
                new EnumEntryDescriptor<byte>("IdDaVid", "ID Da Vid", "User ID, destination MAC and VLAN ID", (byte)TelbezoMulticastLabelType.IdDaVid),
                new EnumEntryDescriptor<byte>("IdDaSa", "ID Da Sa", "User ID, destination MAC and source MAC", (byte)TelbezoMulticastLabelType.IdDaSa),
            };
        }
    }
}
