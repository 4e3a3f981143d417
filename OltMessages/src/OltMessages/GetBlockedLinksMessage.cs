/*
 * Queries the list of blocked links on one EPON port: epon is the target, and blockedLinks is a
 * MAC array carried with a two-byte count that starts empty and is filled from the reply.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class GetBlockedLinksMessage : AutoPackMessage, IGetMessage,INoLabel {

        [MessageField(PackAttributes.TARGET)]
        public PortLabel epon = PortLabel.Default;

        [MessageField(PackAttributes.COUNT_FIELD|PackAttributes.NETWORK_HOST_ORDER|CountBytes.TWO_BYTES)]
        public MacAddress[] blockedLinks = new MacAddress[ 0 ];

        public GetBlockedLinksMessage(  ) {
            this.SetToGetMessage();
        }

        public void SetToGetMessage() {
            this.SetType(MessageTypes.LOCAL_QUERY, MessageIds.GetListofBlockedLinks);
        }
    }
}
