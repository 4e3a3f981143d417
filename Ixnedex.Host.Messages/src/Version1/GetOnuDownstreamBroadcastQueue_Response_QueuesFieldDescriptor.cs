/*
 * Exposes a response's queue list to the framework as a list field of bytes. GetListInfo names the
 * count descriptor as the list's count field and passes null for the other three arguments. Get
 * and set read the list from the response or replace it.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {
    internal class GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor : 
            FieldDescriptor<BoundedList<byte>, 
            GetOnuDownstreamBroadcastQueueResponseBase> {

        public GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor () : 
                base ("Queues", "Queues", "Downstream broadcast queue per port") {

            //empty            
        }

		public override IListFieldInfo GetListInfo () {
			return new ListFieldInfo<byte> (
					null, null,
					new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor (),
					null);
		}

        public override BoundedList<byte> GetValue (GetOnuDownstreamBroadcastQueueResponseBase parent) {
            return parent.Queues;
        }

        public override void SetValue (
                GetOnuDownstreamBroadcastQueueResponseBase parent,
                BoundedList<byte> value) {
            parent.Queues = value;
        }
    }
}
