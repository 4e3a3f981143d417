/*
 * A message class whose constructor sets the Get type with the destination-change alert id. It
 * carries a domain, the old and new destination ids and a MAC address, each tagged Input for the
 * packer.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class AutonomousDestinationChangeAlert : AutoPackMessage
    {
        public AutonomousDestinationChangeAlert()
        {
            SetType(MessageTypes.Get, MessageIds.AutonomousDestChangeAlert);
        }

        [MessageField(PackAttributes.Input)]
        public DomainId domain = new DomainId();

        [MessageField(PackAttributes.Input)]
        public DestinationId oldDestId = new DestinationId();

        [MessageField(PackAttributes.Input)]
        public DestinationId newDestId = new DestinationId();

        [MessageField(PackAttributes.Input)]
        public MacAddress mac = new MacAddress();
    }
}
