/*
 * Exposes the message's LinkMacAddress to the field framework. Reads and writes go through the
 * property, so a null value makes the property throw ArgumentNullException and an equal value
 * raises no event.
 */
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuLinkMovedBetweenPonPorts_Response_LinkMacAddressFieldDescriptor : FieldDescriptor<MacAddress, OnuLinkMovedBetweenPonPortsMessage>
    {
		public OnuLinkMovedBetweenPonPorts_Response_LinkMacAddressFieldDescriptor() : base("LinkMacAddress", "Link Mac Address", "")
		{
		}


		public override MacAddress GetValue(OnuLinkMovedBetweenPonPortsMessage parent)
		{
			return parent.LinkMacAddress;
		}

		public override void SetValue(OnuLinkMovedBetweenPonPortsMessage parent, MacAddress value)
		{
			parent.LinkMacAddress = value;
		}


    }
}
