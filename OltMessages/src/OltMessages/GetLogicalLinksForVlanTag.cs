/*
 * Asks for the logical links that carry one VLAN tag. vlanIdToGet is the key, the reply fills
 * linkCount and linksForTag, and both constructors set the query type.
 */
using Utilities;
using AutoPacker;

namespace OltMessages {
    public class GetLogicalLinksForVlanTag : AutoPackMessage, IGetMessage {
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHS )]
        public ushort vlanIdToGet;

        /// <summary>
        /// Declared as the count field directly before linksForTag, which is marked as an array
        /// with a defined count, so keep the two consistent when filling either by hand.
        /// </summary>
        [MessageField( PackAttributes.COUNT_FIELD |PackAttributes.NETWORK_HOST_ORDER)]
        public ushort linkCount;
        [MessageField( PackAttributes.ARRAY_W_DEFINED_COUNT )]
        public MacAddress[] linksForTag = new MacAddress[0];

        public GetLogicalLinksForVlanTag( ushort id) {
            this.vlanIdToGet = id;
            this.SetToGetMessage();
        }
        /// <summary>
        /// Same as the other constructor with tag 0.
        /// </summary>
        public GetLogicalLinksForVlanTag(  ) {
            this.vlanIdToGet = 0;
            this.SetToGetMessage();
        }

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetLogicalLinksforVLANTag);
        }
    }
}
