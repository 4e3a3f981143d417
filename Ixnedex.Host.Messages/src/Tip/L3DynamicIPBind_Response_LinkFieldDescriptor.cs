/*
 * Exposes Link of L3DynamicIPBindMessage to the framework by name, reading and writing it through
 * the message's property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	class L3DynamicIPBind_Response_LinkFieldDescriptor: FieldDescriptor<MacAddress, L3DynamicIPBindMessage>
	{
		public L3DynamicIPBind_Response_LinkFieldDescriptor()
		: base("Link", "Link", "OLT logical link associated with client")
		{

		}

		public override MacAddress GetValue(L3DynamicIPBindMessage parent)
		{
			return parent.Link;

		}

		public override void SetValue(L3DynamicIPBindMessage parent, MacAddress value)
		{
			// Goes through the setter, so null throws ArgumentNullException and an unchanged value
			// raises no PropertyChanged.
			parent.Link = value;
		}
	}
}
