/*
 * Lets the message framework read and write the group Ip on an OnuIgmpGroup; the Ip setter throws
 * ArgumentNullException for null.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuIgmpGroup_IpFieldDescriptor : FieldDescriptor<IpAddress, OnuIgmpGroup>
	{
		public OnuIgmpGroup_IpFieldDescriptor()
			: base("Ip", "IP", "IP address of the group")
		{ }

		public override IpAddress GetValue(OnuIgmpGroup parent)
		{ return parent.Ip; }

		public override void SetValue(OnuIgmpGroup parent, IpAddress value)
		{ parent.Ip = value; }
	}
}
