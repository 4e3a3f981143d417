/*
 * Gets or sets the key exchange timeout for the link named by lbl, with TimeoutValue as the one
 * data field. Neither constructor calls SetType, so the message type comes from SetToGetMessage or
 * SetToSetMessage.
 */
using Utilities;
using AutoPacker;
using OltCommunicationLib;
namespace OltMessages {
    public class ManageKeyExchangeTimer : AutoPackMessage , IGetMessage, ISetMessage {
        
        [MessageField(PackAttributes.TARGET)]
        public MacAddress lbl = MacAddress.Default;

        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|
            PackAttributes.NTOHS)]
        public ushort TimeoutValue;

        public ManageKeyExchangeTimer(  ) {
        }

        public ManageKeyExchangeTimer( MacAddress m ) {
            this.lbl = m;
        }

        public void SetToGetMessage() {
            this.SetType(MessageTypes.LOCAL_QUERY, MessageIds.GetKeyExchangeTimer);
        }

        public void SetToSetMessage() {
            this.SetType(MessageTypes.LOCAL_SET, MessageIds.SetKeyExchangeTimer);
        }
    }
}
