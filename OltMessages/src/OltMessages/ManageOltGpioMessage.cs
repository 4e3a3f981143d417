/*
 * Reads or writes one OLT GPIO port: gpioPortNumber is the target, and direction and data are the
 * values queried or set. No constructor is declared, so callers choose the message type through
 * SetToGetMessage or SetToSetMessage.
 */
using AutoPacker;
using Utilities;

namespace OltMessages {
    public class ManageOltGpioMessage : AutoPackMessage, IGetMessage, ISetMessage {
        
        [MessageField( PackAttributes.TARGET )]
        public byte gpioPortNumber;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS )]
        public byte direction;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS )]
        public byte data;
        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetGPIO );
        }
        public void SetToSetMessage() {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetGPIO );
        }
    }
}
