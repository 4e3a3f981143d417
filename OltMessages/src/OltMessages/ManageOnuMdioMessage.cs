/*
 * Reads or writes an ONU MDIO register: target names the ONU port, and regAddress, bitsToAffect
 * and regValue are the keyed values. MyPortLabel exposes target through IPortLabel so generic code
 * can retarget the message.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class ManageOnuMdioMessage : AutoPackMessage, IGetMessage, ISetMessage, IPortLabel {
        
        [MessageField(PackAttributes.TARGET)]
        public PortLabel target = PortLabel.Default;

        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS)]
        public ushort regAddress;

        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS)]
        public ushort bitsToAffect;

        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS)]
        public ushort regValue;

        /// <summary>
        /// Reads and writes the same field as target, so assigning either one changes the port the
        /// message addresses.
        /// </summary>
        public PortLabel MyPortLabel {
            get {
                return target;
            }
            set {
                target = value;
            }
        }

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetOnuMDIO );
        }
        public void SetToSetMessage() {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetOnuMDIO );
        }
    }
}
