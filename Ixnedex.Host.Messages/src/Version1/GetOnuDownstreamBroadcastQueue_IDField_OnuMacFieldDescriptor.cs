/*
 * Exposes the ONU MAC to the framework as a named, editable field on both the request and the
 * response of message 151. There is one get and set pair for each base type, so a single
 * descriptor serves both directions. It is the message's only ID field.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {
    internal class GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor : 
            FieldDescriptor<MacAddress, 
            GetOnuDownstreamBroadcastQueueRequestBase, GetOnuDownstreamBroadcastQueueResponseBase> {

        public GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor () : 
                base ("OnuMac", "ONU MAC", "ONU to configure") {
            //empty            
        }

		public override MacAddress GetValue (
				GetOnuDownstreamBroadcastQueueRequestBase	parent) {
			return parent.OnuMac;
		}

		public override void SetValue (
				GetOnuDownstreamBroadcastQueueRequestBase	parent,
				MacAddress value) {
			parent.OnuMac = value;
		}

		public override MacAddress GetValue (
				GetOnuDownstreamBroadcastQueueResponseBase	parent) {
			return parent.OnuMac;
		}

		public override void SetValue (
				GetOnuDownstreamBroadcastQueueResponseBase	parent,
				MacAddress value) {
			parent.OnuMac = value;
		}
	}
}
