/*
 * Gets or sets GPIO data on the ONU named by OnuLabel: gpioRequested is the key and gpioData the
 * returned value. The constructor starts it as a query.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class ManageOnuGpioData: AutoPackMessage, IGetMessage, ISetMessage,ILinkLabel {

        [MessageField(PackAttributes.LINK_LABEL)]
        public MacAddress OnuLabel = MacAddress.Default;

        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|(PackAttributes)0x0004)]
        public uint gpioRequested;

        [MessageField(0x0084)]  //Ignored on set messages
        public uint gpioData;

        public ManageOnuGpioData() {
            this.SetToGetMessage();
        }

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetOnuGPIOData );
        }
        public void SetToSetMessage() {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetOnuGPIOData );
        }

        /// <summary>
        /// Exposes OnuLabel through ILinkLabel, so code that only knows the interface can read or
        /// retarget the message; both names refer to the same field.
        /// </summary>
        public MacAddress LinkLabel {
            get {
                return OnuLabel;
            }
            set {
                this.OnuLabel = value;
            }
        }
    }
}
