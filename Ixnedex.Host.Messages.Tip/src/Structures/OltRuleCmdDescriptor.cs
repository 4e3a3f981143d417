/*
 * Describes the OltRuleCmd enumeration to the message framework as a byte-valued, non-flags enum.
 * Each command gets a short name, a display name, a description and a code. Rule actions such as
 * OltRuleActionSetTos and OltRuleActionSetUnicastLink put one of these codes in their Action
 * property. OltRuleActionUnknown uses 0, which has no entry here.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OltRuleCmdDescriptor :
		EnumDescriptor<OltRuleCmd,byte>
	{
		public override string ShortName
		{
			get { return "OltRuleCmd"; }
		}

		public override string LongName
		{
			get { return "OLT Rule Cmd"; }
		}

		public override string Description
		{
			get { return "OLT rule commands"; }
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		/// <summary>
		/// False: the codes are whole values, not bit sets. For example, 0x0A is SetUnicastLink
		/// even though it equals 0x08 | 0x02, the codes of ClearDeleteVlan and SetDiscardFlag.
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		/// <summary>
		/// Builds a new array on each call with codes 0x01 through 0x10 and 0x12 through 0x17.
		/// There is no entry for 0x11, so 16 plus 6 gives the 22 that the array size declares, and
		/// C# requires the initializer count to equal that size.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
		{
			// The short names SetTos and SetUnicastLink here are the OltRuleCmd members that those
			// two action classes lock their Action property to.
			Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>[] entries = new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>[22]
			{
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("IncrementStat", "Increment Stat", "Increment a Statistic", (byte)0x01),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetDiscardFlag", "Set Discard Flag", "Set discard flag (filter)", (byte)0x02),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("ClearDiscardFlag", "Clear Discard Flag", "Clear discard flag", (byte)0x03),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("AddVlanTag", "Add Vlan Tag", "Add VLAN tag", (byte)0x04),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("DeleteVlanTag", "Delete Vlan Tag", "Delete VLAN tag", (byte)0x05),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("CaptureToHost", "Capture To Host", "Copy to host proccessor", (byte)0x06),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("ClearAddVlan", "Clear Add Vlan", "Clear 'add VLAN tag'", (byte)0x07),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("ClearDeleteVlan", "Clear Delete Vlan", "Clear 'delete VLAN tag'", (byte)0x08),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetQueue", "Set Queue", "Set destination queue", (byte)0x09),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetUnicastLink", "Set Unicast Link", "Set destination unicast link", (byte)0x0A),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetMulticastLink", "Set Multicast Link", "Set destination multicast link", (byte)0x0B),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("NoOperation", "No Operation", "No operation, do nothing", (byte)0x0C),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("ClearCos", "Clear Cos", "Clear COS", (byte)0x0D),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetCos", "Set Cos", "Set COS", (byte)0x0E),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("ClearTos", "Clear Tos", "Clear TOS", (byte)0x0F),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetTos", "Set Tos", "Set TOS", (byte)0x10),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("CopyCos", "Copy Cos", "Copy COS", (byte)0x12),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetCosWithReplaceTag", "Set Cos With Replace Tag", "Set COS With Replace Tag", (byte)0x13),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("AndOutputField", "And Output Field", "Perform a binary AND on the selected field", (byte)0x14),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("OrOutputField", "Or Output Field", "Perform a binary OR on the selected field", (byte)0x15),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("CopyOutputField", "Copy Output Field", "Copy the selected field from another field", (byte)0x16),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<byte>("SetOutputField", "Set Output Field", "Set the selected field value", (byte)0x17),
			};
			// Entries come back in ascending code order.
			return entries;
		}
	}
}
