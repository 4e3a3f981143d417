/*
 * Lets the message framework read and write the 16-bit Vid on an OnuIgmpGroup, packed in two
 * bytes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuIgmpGroup_VidFieldDescriptor : FieldDescriptor<System.UInt16, OnuIgmpGroup>
	{
		public OnuIgmpGroup_VidFieldDescriptor()
			: base("Vid", "Vid", "VID associated with the group")
		{ }

		public override System.UInt16 GetValue(OnuIgmpGroup parent)
		{ return parent.Vid; }

		public override void SetValue(OnuIgmpGroup parent, System.UInt16 value)
		{ parent.Vid = value; }
	}
}
