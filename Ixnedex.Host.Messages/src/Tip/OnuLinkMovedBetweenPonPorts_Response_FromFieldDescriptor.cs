/*
 * Exposes the message's From port, the byte naming the PON port the link left, to the field
 * framework as a byte field read and written through the message's property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuLinkMovedBetweenPonPorts_Response_FromFieldDescriptor : FieldDescriptor<byte, OnuLinkMovedBetweenPonPortsMessage>
    {
		public OnuLinkMovedBetweenPonPorts_Response_FromFieldDescriptor() : base("From", "From", "link moves from which pon port")
		{
		}


		public override byte GetValue(OnuLinkMovedBetweenPonPortsMessage parent)
		{
			return parent.From;
		}

		public override void SetValue(OnuLinkMovedBetweenPonPortsMessage parent, byte value)
		{
			// Writing through the property raises PropertyChanged only when the value differs.
			parent.From = value;
		}


    }
}
