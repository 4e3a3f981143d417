/*
 * Gets or sets the GPIO mode bit mask on the ONU named by target. No constructor is declared, so
 * the message type comes from SetToGetMessage or SetToSetMessage.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class ManageOnuGpioModeMessage: AutoPackMessage, IGetMessage, ISetMessage{
        
        [MessageField(PackAttributes.TARGET)]
        public MacAddress target = MacAddress.Default;

        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHUS)]
        public uint bitMask;

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetOnuGPIOMode);
        }

        public void SetToSetMessage() {
           this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetOnuGPIOMode );
        }

    }
}
