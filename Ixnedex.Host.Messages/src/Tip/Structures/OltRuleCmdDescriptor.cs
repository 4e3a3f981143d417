/*
 * Describes the OltRuleCmd enumeration to the message framework as a list of byte-valued entries
 * under the Classification category. The constructor sets the enumeration's name, display name and
 * description. GetEntries supplies one EnumEntryDescriptor per command, pairing a code name, a
 * display name and a description with the byte value that stands for that command. One of these
 * commands, CaptureToHostPreMod, is the value that OltRuleActionCaptureToHostPreMod sets in its
 * constructor and keeps its Action setter from changing.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A class to describe the OltRuleCmd enumeration
	/// </summary>
	class OltRuleCmdDescriptor : EnumDescriptor<OltRuleCmd, byte>
	{
		/// <summary>
		/// Constructs a new OltRuleCmdDescriptor
		/// </summary>
		public OltRuleCmdDescriptor()
			: base("OltRuleCmd", "OLT Rule Cmd", "OLT rule commands", Categories.Classification, false)
		{
		}

		/// <summary>
		/// Gets the entries for the enumeration
		/// </summary>
		/// <returns>An enumerator for <see cref="EnumEntryDescriptor"/>s</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// A new array is built on every call, so each caller gets its own set of descriptors.
			// Each value is written out explicitly rather than taken from its position in the
			// array. The values run from 1 to 29 but have no entry for 0 or 17, so the array index
			// and the value drift apart after SetTos. For example, the sixteenth element, SetTos,
			// carries 16, but the next element, CopyCos, carries 18. A byte of 0 or 17 matches
			// none of these entries.
			return new EnumEntryDescriptor<Byte>[]
			{
				new EnumEntryDescriptor<Byte>("IncrementStat", "Increment Stat", "Increment a Statistic", 1),
				new EnumEntryDescriptor<Byte>("SetDiscardFlag", "Set Discard Flag", "Set discard flag (filter)", 2),
				new EnumEntryDescriptor<Byte>("ClearDiscardFlag", "Clear Discard Flag", "Clear discard flag", 3),
				new EnumEntryDescriptor<Byte>("AddVlanTag", "Add Vlan Tag", "Add VLAN tag", 4),
				new EnumEntryDescriptor<Byte>("DeleteVlanTag", "Delete Vlan Tag", "Delete VLAN tag", 5),
				new EnumEntryDescriptor<Byte>("CaptureToHostPreMod", "Capture To Host Pre Mod", "Copy to host, pre-modifications", 6),
				new EnumEntryDescriptor<Byte>("ClearAddVlan", "Clear Add Vlan", "Clear 'add VLAN tag'", 7),
				new EnumEntryDescriptor<Byte>("ClearDeleteVlan", "Clear Delete Vlan", "Clear 'delete VLAN tag'", 8),
				new EnumEntryDescriptor<Byte>("SetQueue", "Set Queue", "Set destination queue", 9),
				new EnumEntryDescriptor<Byte>("SetUnicastLink", "Set Unicast Link", "Set destination unicast link", 10),
				new EnumEntryDescriptor<Byte>("SetMulticastLink", "Set Multicast Link", "Set destination multicast link", 11),
				new EnumEntryDescriptor<Byte>("NoOperation", "No Operation", "No operation, do nothing", 12),
				new EnumEntryDescriptor<Byte>("ClearCos", "Clear Cos", "Clear COS", 13),
				new EnumEntryDescriptor<Byte>("SetCos", "Set Cos", "Set COS", 14),
				new EnumEntryDescriptor<Byte>("ClearTos", "Clear Tos", "Clear TOS", 15),
				new EnumEntryDescriptor<Byte>("SetTos", "Set Tos", "Set TOS", 16),
				new EnumEntryDescriptor<Byte>("CopyCos", "Copy Cos", "Copy COS", 18),
				new EnumEntryDescriptor<Byte>("SetCosWithReplaceTag", "Set Cos With Replace Tag", "Set COS With Replace Tag", 19),
				new EnumEntryDescriptor<Byte>("AndOutputField", "And Output Field", "Perform a binary AND on the selected field", 20),
				new EnumEntryDescriptor<Byte>("OrOutputField", "Or Output Field", "Perform a binary OR on the selected field", 21),
				new EnumEntryDescriptor<Byte>("CopyOutputField", "Copy Output Field", "Copy the selected field from another field", 22),
				new EnumEntryDescriptor<Byte>("SetOutputField", "Set Output Field", "Set the selected field value", 23),
				new EnumEntryDescriptor<Byte>("CaptureToHostPostMod", "Capture To Host Post Mod", "Capture to host, post-modifications", 24),
				new EnumEntryDescriptor<Byte>("SetQueuePending", "Set Queue Pending", "Set Queue Pending", 25),
				new EnumEntryDescriptor<Byte>("ClearQueuePending", "Clear Queue Pending", "Clear Queue Pending", 26),
				new EnumEntryDescriptor<Byte>("AddOutputField", "Add Output Field", "Add the selected field value", 27),
				new EnumEntryDescriptor<Byte>("CaptureToHostPreModDomain", "Capture To Host Pre Mod Domain", "Capture to host, pre-modifications with domain/destination", 28),
				new EnumEntryDescriptor<Byte>("CaptureToHostPostModDomain", "Capture To Host Post Mod Domain", "Capture to host, post-modifications with domain/destination", 29),
			};
		}
	}
}
