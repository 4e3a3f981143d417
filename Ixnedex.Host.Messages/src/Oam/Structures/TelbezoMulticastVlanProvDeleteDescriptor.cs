/*
 * Describes the multicast VLAN delete provisioning structure to the message framework in the Misc
 * category, exposing its one variable-length MulticastVlans list through its field descriptor.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoMulticastVlanProvDelete Descriptor
	internal class TelbezoMulticastVlanProvDeleteDescriptor : StructureDescriptor<TelbezoMulticastVlanProvDelete>
	{
		public TelbezoMulticastVlanProvDeleteDescriptor()
			: base( "TelbezoMulticastVlanProvDelete", "TELBEZO Multicast VLAN Prov Delete", "",Categories.Misc)
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
				{
					new TelbezoMulticastVlanProvDelete_MulticastVlansFieldDescriptor()
				};
		}
	}
	#endregion
}
