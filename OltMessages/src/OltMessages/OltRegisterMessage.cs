/*
 * Reads or writes one OLT register: regToGetSet selects it and regValue carries the value. Both
 * constructors start the message as a query.
 */
using Utilities;
using AutoPacker;
namespace OltMessages {
    public class OltRegisterMessage: AutoPackMessage, ISetMessage, IGetMessage {
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHUS )]
        public uint regToGetSet;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS )]
        public uint regValue;

        /// <summary>
        /// Takes a ushort address that is widened into the uint field; the parameterless form uses
        /// address 0.
        /// </summary>
        public OltRegisterMessage(ushort regToGetSet ) {
            this.regToGetSet = regToGetSet;
            this.SetToGetMessage();
        }
        public OltRegisterMessage(  ) {
            this.regToGetSet = 0;
            this.SetToGetMessage();
        }

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetRegister );
        }

        public void SetToSetMessage() {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetRegister );
        }
    }
}
