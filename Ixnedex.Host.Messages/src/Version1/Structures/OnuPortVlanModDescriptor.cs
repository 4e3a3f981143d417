/*
 * Describes the byte-backed OnuPortVlanMod enum to the framework under the SwitchProvisioning
 * category, with one entry per VLAN modification mode.
 */
#region Using Directives
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1.Structures
{
	///<summary>
	///Port VLAN modification modes
	///</summary>
	internal class OnuPortVlanModDescriptor : EnumDescriptor<OnuPortVlanMod, byte>
	{
		#region Constructors
		/// <summary>
		/// Passes false as the final base argument, where OnuLaserCapabilitiesDescriptor passes
		/// true.
		/// </summary>
		public OnuPortVlanModDescriptor()
			: base("OnuPortVlanMod", "ONU Port Vlan Mod", "Port VLAN modification modes", Ixnedex.Host.Messages.Version1.Constants.Categories.SwitchProvisioning, false)
		{
		}
		#endregion
		/// <summary>
		/// Returns five entries, each built from the enum member cast to byte, so the framework can
		/// show a name and description for each byte value.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return (new EnumEntryDescriptor<byte>[]
			{
			    new EnumEntryDescriptor<byte>("PassUnmodified", "Pass Unmodified", "Pass unmodified", (byte)OnuPortVlanMod.PassUnmodified)
			   ,new EnumEntryDescriptor<byte>("AddVlan", "Add Vlan", "Add VLAN Tag (only if frame is untagged)", (byte)OnuPortVlanMod.AddVlan)
			   ,new EnumEntryDescriptor<byte>("RemoveVlan", "Remove Vlan", "Remove VLAN Tag (outermost tag, if any)", (byte)OnuPortVlanMod.RemoveVlan)
			   ,new EnumEntryDescriptor<byte>("ReplaceVlan", "Replace Vlan", "Replace (outermost) VLAN Tag", (byte)OnuPortVlanMod.ReplaceVlan)
			   ,new EnumEntryDescriptor<byte>("StackVlan", "Stack Vlan", "Stack VLAN Tag (add a tag in addition to existing tags)", (byte)OnuPortVlanMod.StackVlan)
			}
			);
		}
	}
}
