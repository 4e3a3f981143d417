/*
 * Exposes the Vid number of L3DynamicIPBindMessage to the framework by name through the message's
 * property.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class L3DynamicIPBind_Response_VidFieldDescriptor: FieldDescriptor<UInt16, L3DynamicIPBindMessage>
	{
		public L3DynamicIPBind_Response_VidFieldDescriptor()
		: base("Vid", "Vid", "Network VLAN ID")
		{

		}

		public override UInt16 GetValue(L3DynamicIPBindMessage parent)
		{
			return parent.Vid;

		}

		public override void SetValue(L3DynamicIPBindMessage parent, UInt16 value)
		{
			// Any UInt16 is accepted. Only a value different from the current one raises
			// PropertyChanged.
			parent.Vid = value;
		}
	}
}
