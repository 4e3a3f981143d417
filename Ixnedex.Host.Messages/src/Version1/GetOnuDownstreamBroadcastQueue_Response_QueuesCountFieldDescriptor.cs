/*
 * Exposes the number of queue entries in a response of message 151 as a byte field. The value is
 * read from the response's QueuesCount and cannot be written. The Queues descriptor names this
 * field in its list info.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {
    internal class GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor : 
            FieldDescriptor<byte, 
            GetOnuDownstreamBroadcastQueueResponseBase> {

        public GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor () : 
                base ("QueuesCount", "Queues Count", "Number of elements in Queues") {
            //empty            
        }

        /// <summary>
        /// False marks the field as read-only to the framework.
        /// </summary>
        public override bool CanSetValue {
            get {
                return false;
            }
        }

        public override byte GetValue (GetOnuDownstreamBroadcastQueueResponseBase parent) {
            return parent.QueuesCount;
        }
    }
}
