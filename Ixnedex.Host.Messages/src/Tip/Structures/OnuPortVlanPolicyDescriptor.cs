/*
 * Describes the OnuPortVlanPolicy enumeration to the framework with byte values, listing the four
 * policy modes with a name, a display label and a description for each.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region OnuPortVlanPolicy enumeration
	class OnuPortVlanPolicyDescriptor : EnumDescriptor<OnuPortVlanPolicy, byte>
	{
		#region Constructors
		/// <summary>
		/// This passes false as the last base argument, where OnuPortVlanOptionsDescriptor passes
		/// true.
		/// </summary>
		public OnuPortVlanPolicyDescriptor(): 
			base("OnuPortVlanPolicy", "ONU Port Vlan Policy", "Port VLAN policy modes", Categories.SwitchProvisioning, false)
		{
		}
		#endregion Constructors

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Each entry's value is cast from the enum member to byte. Reordering this array
			// therefore changes only the order of the returned entries, not their numbers.
			return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("AllowAll", "Allow All", "Allow all frames and ignore VID", (byte)OnuPortVlanPolicy.AllowAll),
                new EnumEntryDescriptor<byte>("ForwardOnVid", "Forward On Vid", "Attempt to forward frames based on VID", (byte)OnuPortVlanPolicy.ForwardOnVid),
                new EnumEntryDescriptor<byte>("DiscardUnknown", "Discard Unknown", "Forward frames based on VID; discard frame if VID is unknown", (byte)OnuPortVlanPolicy.DiscardUnknown),
                new EnumEntryDescriptor<byte>("AllowOnlyMembers", "Allow Only Members", "Allow frames only if member of any of the port’s VLANs", (byte)OnuPortVlanPolicy.AllowOnlyMembers)
            };
		}
	}
	#endregion OnuPortVlanPolicy enumeration
}
