/*
 * Builds a link-level request that removes one VLAN tag, with vlanIDToDelete as the key and
 * linkLabel naming the link; both constructors and SetToDeleteMessage set the same LINK_SET type
 * and DeleteVLANTag id.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class DeleteVLANTagMessage : AutoPackMessage, IDeleteMessage {
        
        [MessageField(PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHUS)]
        public ushort vlanIDToDelete;
        
        [MessageField(PackAttributes.LINK_LABEL)]
        public MacAddress linkLabel = MacAddress.Default;
        
        /// <summary>
        /// Sets the type first and then both fields; the parameterless form leaves linkLabel at
        /// MacAddress.Default and the VLAN id at 0.
        /// </summary>
        public DeleteVLANTagMessage(MacAddress linkLabel, ushort vlanIDToDelete ) {
            this.SetType(MessageTypes.LINK_SET, MessageIds.DeleteVLANTag );
            this.vlanIDToDelete = vlanIDToDelete;
            this.linkLabel = linkLabel;
        }

        public DeleteVLANTagMessage(  )
        {
            this.SetType( MessageTypes.LINK_SET, MessageIds.DeleteVLANTag );
        }

        public void SetToDeleteMessage() {

            this.SetType( MessageTypes.LINK_SET, MessageIds.DeleteVLANTag );
        }
    }
}
