/*
 * Describes the OnuPortVlanOptions enumeration to the framework, with ushort as its underlying
 * value type. It lists one entry per option, each with a name, a display label and a description.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region OnuPortVlanOptions enumeration
	class OnuPortVlanOptionsDescriptor : EnumDescriptor<OnuPortVlanOptions, ushort>
	{
		#region Constructors
		public OnuPortVlanOptionsDescriptor(): 
			base("OnuPortVlanOptions", "ONU Port Vlan Options", "Options for ONU Port VLAN provisioning", Categories.SwitchProvisioning, true)
		{
		}
		#endregion Constructors

		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// Each entry's number comes from casting the enum member to ushort, so the values
			// follow the enum's own definition rather than being repeated as literals here.
			return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("ForceDefaultVid", "Force Default Vid", "Force port default VLAN ID", (ushort)OnuPortVlanOptions.ForceDefaultVid),
                new EnumEntryDescriptor<ushort>("ForceDefaultCoS", "Force Default Co S", "Force port default CoS", (ushort)OnuPortVlanOptions.ForceDefaultCoS),
                new EnumEntryDescriptor<ushort>("EnableCosForIP", "Enable CoS For IP", "Enable default CoS for IP traffic", (ushort)OnuPortVlanOptions.EnableCosForIP)
            };
		}
	}
	#endregion OnuPortVlanOptions enumeration
}
