/*
 * Describes message 0x218 to the message framework. It names the request and response types, the
 * category and two converters to the Set message 0x219. Field descriptors expose the Onu MAC
 * address, which is the ID and the only request field, and the Forwarding value, which appears
 * only in responses. Each field-list call returns new descriptor instances.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
	class GetOnuIgmpLeaveForwardingDescriptor : MessageDescriptor {
		/// <summary>
		/// The ID 0x218 passed here matches the MessageID that both message classes return.
		/// </summary>
		public GetOnuIgmpLeaveForwardingDescriptor()
			: base(typeof(GetOnuIgmpLeaveForwardingRequest), typeof(GetOnuIgmpLeaveForwardingResponse), 0x218, "GetOnuIgmpLeaveForwarding", "Get ONU IGMP Leave Forwarding",
			       "ONU IGMP Leave Forwarding", Categories.Igmp)
		{ }

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// A Get request holds only Onu, so the Set response built from it (ID 0x219) has
				// only that MAC address.
				return new IMessageConverter[] { new MessageConverter<GetOnuIgmpLeaveForwardingRequest, SetOnuIgmpLeaveForwardingResponse>("Set ONU IGMP Leave Forwarding Response", 0x219, ToSetResponse) };
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// Turns a read result into a Set request (ID 0x219) carrying the same Onu and
				// Forwarding, so the setting can be written back.
				return new IMessageConverter[] { new MessageConverter<GetOnuIgmpLeaveForwardingResponse, SetOnuIgmpLeaveForwardingRequest>("Set ONU IGMP Leave Forwarding Request", 0x219, ToSetRequest) };
			}
		}
		
		/// <summary>
		/// Static forwarders adapt the instance conversion methods to the converter's delegate
		/// parameter.
		/// </summary>
		static SetOnuIgmpLeaveForwardingResponse ToSetResponse(GetOnuIgmpLeaveForwardingRequest source) { return source.ToSetResponse(); }
		
		static SetOnuIgmpLeaveForwardingRequest ToSetRequest(GetOnuIgmpLeaveForwardingResponse source) { return source.ToSetRequest(); }

		/// <summary>
		/// Onu comes first, then the response-only Forwarding field, in the same order as
		/// GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),
					new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor()
            };
		}
		
		/// <summary>
		/// Onu is the key that the request's SendResult compares against the reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
					new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor()
            };
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
					new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor()
            };
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor()
					, new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor()
            };
		}
	}
	
	/// <summary>
	/// One class covers both the request and the response base through two overload pairs, so the
	/// same descriptor works in every field list.
	/// </summary>
	class GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuIgmpLeaveForwardingRequestBase, GetOnuIgmpLeaveForwardingResponseBase> {
		public GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor() : base("Onu", "ONU", "Target ONU") { }
		
		public override MacAddress GetValue(GetOnuIgmpLeaveForwardingRequestBase parent) {
			return parent.Onu;
		}
		
		public override void SetValue(GetOnuIgmpLeaveForwardingRequestBase parent, MacAddress value) {
			parent.Onu = value;
		}		
		
		public override MacAddress GetValue(GetOnuIgmpLeaveForwardingResponseBase parent) {
			return parent.Onu;
		}
		
		public override void SetValue(GetOnuIgmpLeaveForwardingResponseBase parent, MacAddress value) {
			parent.Onu = value;
		}
	}

	/// <summary>
	/// Exists only on the response and is typed as OnuIgmpUnknownLeaveForwarding.
	/// </summary>
	class GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor : FieldDescriptor<OnuIgmpUnknownLeaveForwarding, GetOnuIgmpLeaveForwardingResponseBase> {
		public GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor() : base("Forwarding", "Forwarding", "IGMP unknown leave forwarding behavior") { }
		
		public override OnuIgmpUnknownLeaveForwarding GetValue(GetOnuIgmpLeaveForwardingResponseBase parent) {
			return parent.Forwarding;
		}
		
		public override void SetValue(GetOnuIgmpLeaveForwardingResponseBase parent, OnuIgmpUnknownLeaveForwarding value) {
			parent.Forwarding = value;
		}
	}
}
