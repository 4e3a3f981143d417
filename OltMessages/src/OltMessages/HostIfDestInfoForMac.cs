/*
 * A Get message whose constructor sets the destination-info-for-MAC id. Only the MAC field is
 * tagged Output, while the domain and destination ids are tagged Both, so they are packed in both
 * directions.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfDestInfoForMac : AutoPackMessage
    {
        public HostIfDestInfoForMac()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetDestInfoForMac);
        }

        [MessageField(PackAttributes.Output)]
        public MacAddress mac = new MacAddress();

        [MessageField(PackAttributes.Both)]
        public DomainId domainId = new DomainId();

        [MessageField(PackAttributes.Both)]
        public DestinationId destId = new DestinationId();
    }
}
