/*
 * Describes the byte-valued enumeration of Tek ONU rule actions for the message framework. The
 * constructor registers the type name, display name, an empty description and the Misc category
 * with EnumDescriptor. GetEntries supplies the named entries that pair each byte value with a name
 * and a display label.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	class TekOnuRuleActionDescriptor : EnumDescriptor<TekOnuRuleAction, byte> { 
		public TekOnuRuleActionDescriptor()
			: base("TekOnuRuleAction", "Tek ONU Rule Action", "", Categories.Misc, false)
		{
		}

        /// <summary>
        /// Builds a new array on every call, so each caller gets its own sequence of entries.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The entries cover every value from 0 to 31, with one entry for each value. Reserved1
            // to Reserved5 fill 1, 15, 17, 30 and 31. For values 2 to 13, the entry at value + 16
            // is the same action with a Forward suffix. For example, 6 is SetCos and 22 is
            // SetCosForward, and 13 is CopyFieldToVid and 29 is CopyFieldToVidForward. Byte values
            // above 31 have no entry.
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("ForwardUnaffected", "Forward Unaffected", "", 0),  new EnumEntryDescriptor<byte>("Reserved1", "Reserved1", "", 1),  new EnumEntryDescriptor<byte>("SetDestination", "Set Destination", "", 2),  new EnumEntryDescriptor<byte>("AddVlanTag", "Add Vlan Tag", "", 3),  new EnumEntryDescriptor<byte>("DeleteVlanTag", "Delete Vlan Tag", "", 4),  new EnumEntryDescriptor<byte>("SetVidAddVlanTag", "Set Vid Add Vlan Tag", "", 5),  new EnumEntryDescriptor<byte>("SetCos", "Set Cos", "", 6),  new EnumEntryDescriptor<byte>("DeleteTagAddTag", "Delete Tag Add Tag", "", 7),  new EnumEntryDescriptor<byte>("DeleteTagAddTagSetVid", "Delete Tag Add Tag Set Vid", "", 8),  new EnumEntryDescriptor<byte>("ClearAddTag", "Clear Add Tag", "", 9),  new EnumEntryDescriptor<byte>("ClearDelTag", "Clear Del Tag", "", 10),  new EnumEntryDescriptor<byte>("ClearDelTagAndAddTag", "Clear Del Tag And Add Tag", "", 11),  new EnumEntryDescriptor<byte>("CopyFieldToCos", "Copy Field To Cos", "", 12),  new EnumEntryDescriptor<byte>("CopyFieldToVid", "Copy Field To Vid", "", 13),  new EnumEntryDescriptor<byte>("Discard", "Discard", "", 14),  new EnumEntryDescriptor<byte>("Reserved2", "Reserved2", "", 15),  new EnumEntryDescriptor<byte>("ForwardClearDiscard", "Forward Clear Discard", "", 16),  new EnumEntryDescriptor<byte>("Reserved3", "Reserved3", "", 17),  new EnumEntryDescriptor<byte>("SetDestinationForward", "Set Destination Forward", "", 18),  new EnumEntryDescriptor<byte>("AddTagForward", "Add Tag Forward", "", 19),  new EnumEntryDescriptor<byte>("DeleteTagForward", "Delete Tag Forward", "", 20),  new EnumEntryDescriptor<byte>("SetVidAddTagForward", "Set Vid Add Tag Forward", "", 21),  new EnumEntryDescriptor<byte>("SetCosForward", "Set Cos Forward", "", 22),  new EnumEntryDescriptor<byte>("DeleteTagAddTagReplaceTagForward", "Delete Tag Add Tag Replace Tag Forward", "", 23),  new EnumEntryDescriptor<byte>("DeleteTagAddTagSetVidForward", "Delete Tag Add Tag Set Vid Forward", "", 24),  new EnumEntryDescriptor<byte>("ClearAddTagForward", "Clear Add Tag Forward", "", 25),  new EnumEntryDescriptor<byte>("ClearDelTagForward", "Clear Del Tag Forward", "", 26),  new EnumEntryDescriptor<byte>("ClearDelTagAndAddTagForward", "Clear Del Tag And Add Tag Forward", "", 27),  new EnumEntryDescriptor<byte>("CopyFieldToCosForward", "Copy Field To Cos Forward", "", 28),  new EnumEntryDescriptor<byte>("CopyFieldToVidForward", "Copy Field To Vid Forward", "", 29),  new EnumEntryDescriptor<byte>("Reserved4", "Reserved4", "", 30),  new EnumEntryDescriptor<byte>("Reserved5", "Reserved5", "", 31) };
        }
	}
}
