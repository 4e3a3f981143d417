/*
 * Exposes ClientIp of L3DynamicIPBindMessage to the framework by name, reading and writing it
 * through the message's property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	class L3DynamicIPBind_Response_ClientIpFieldDescriptor: FieldDescriptor<IpAddress, L3DynamicIPBindMessage>
	{
		public L3DynamicIPBind_Response_ClientIpFieldDescriptor()
		: base("ClientIp", "Client IP", "Client IP address")
		{

		}

		public override IpAddress GetValue(L3DynamicIPBindMessage parent)
		{
			return parent.ClientIp;

		}

		public override void SetValue(L3DynamicIPBindMessage parent, IpAddress value)
		{
			// Goes through the setter, so null throws ArgumentNullException and an unchanged value
			// raises no PropertyChanged.
			parent.ClientIp = value;
		}
	}
}
