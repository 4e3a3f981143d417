/*
 * Describes OnuIgmpGroup to the message framework under the Igmp category, with a display name, a
 * description and descriptors for its fields.
 */
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuIgmpGroupDescriptor : StructureDescriptor<OnuIgmpGroup>
	{
		public OnuIgmpGroupDescriptor()
            : base( "OnuIgmpGroup",
					"ONU IGMP Group",
					"Single ONU IGMP group info",
					Categories.Igmp,
					null)
		{ }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
            // Same order as Pack writes them: Ip (four bytes), Ports (one byte), Vid (two bytes).
            return new IFieldDescriptor[] {
				new OnuIgmpGroup_IpFieldDescriptor(),
				new OnuIgmpGroup_PortsFieldDescriptor(),
				new OnuIgmpGroup_VidFieldDescriptor()};
		}
	}
}
