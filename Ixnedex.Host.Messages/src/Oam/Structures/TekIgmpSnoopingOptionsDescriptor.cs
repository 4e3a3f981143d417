/*
 * Describes the TekIgmpSnoopingOptions enum to the message framework as two named byte entries,
 * DisableDownstream and DisableUpstream, each with a display name and an empty description.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TekIgmpSnoopingOptionsDescriptor : EnumDescriptor<TekIgmpSnoopingOptions, byte>
    {
        public TekIgmpSnoopingOptionsDescriptor()
            : base("TekIgmpSnoopingOptions", "Tek IGMP Snooping Options", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The entries are built afresh on every GetEntries call, so each caller gets a new
            // array.
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("DisableDownstream", "Disable Downstream", "", (byte)TekIgmpSnoopingOptions.DisableDownstream),
                new EnumEntryDescriptor<byte>("DisableUpstream", "Disable Upstream", "", (byte)TekIgmpSnoopingOptions.DisableUpstream)
            };
            return entries;
        }
	}
}
