/*
 * Exposes the message's To port, the byte naming the PON port the link moved to, as a byte field
 * that reads and writes the message's property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuLinkMovedBetweenPonPorts_Response_ToFieldDescriptor : FieldDescriptor<byte, OnuLinkMovedBetweenPonPortsMessage>
    {
		public OnuLinkMovedBetweenPonPorts_Response_ToFieldDescriptor() : base("To", "To", "link moves to which pon port")
		{
		}


		public override byte GetValue(OnuLinkMovedBetweenPonPortsMessage parent)
		{
			return parent.To;
		}

		public override void SetValue(OnuLinkMovedBetweenPonPortsMessage parent, byte value)
		{
			// As with From, a value equal to the current one raises no change event.
			parent.To = value;
		}


    }
}
