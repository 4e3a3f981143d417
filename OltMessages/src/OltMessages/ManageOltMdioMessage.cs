/*
 * Reads or writes one MDIO register behind the port in target, with regAddress picking the
 * register and regValue holding its value. With no constructor declared, callers choose query or
 * set through the two SetTo methods.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class ManageOltMdioMessage : AutoPackMessage, IGetMessage, ISetMessage {
        
        [MessageField( PackAttributes.TARGET )]
        public PortLabel target = PortLabel.Default;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS )]
        public ushort regAddress;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS )]
        public ushort regValue;
        
        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetMDIORegister );
        }
        
        public void SetToSetMessage() {

            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetMIDIORegister );
        }
    }
}
