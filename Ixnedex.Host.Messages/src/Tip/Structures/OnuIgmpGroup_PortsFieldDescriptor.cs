/*
 * Lets the message framework read and write the Ports bitmap on an OnuIgmpGroup, which Pack writes
 * cast to one byte.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuIgmpGroup_PortsFieldDescriptor : FieldDescriptor<OnuIgmpPortBitmap, OnuIgmpGroup>
	{
		public OnuIgmpGroup_PortsFieldDescriptor()
			: base("Ports", "Ports", "Ports to which the group applies")
		{ }

		public override OnuIgmpPortBitmap GetValue(OnuIgmpGroup parent)
		{ return parent.Ports; }

		public override void SetValue(OnuIgmpGroup parent, OnuIgmpPortBitmap value)
		{ parent.Ports = value; }
	}
}
