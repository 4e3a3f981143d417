/*
 * Describes message 0x0218 to the message framework in the Igmp category: its request and response
 * types, names, and which fields count as ID, request and response fields. The two converter
 * properties map a request to the matching Set response and a response to the matching Set
 * request, both with ID 0x0219, by delegating to ToSetResponse and ToSetRequest on the message
 * classes. Onu is the lone ID and request field, while the response also carries Forwarding. The
 * field descriptors give the framework typed get and set access to these properties, and each list
 * method builds new descriptor instances on every call.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
 internal class GetOnuIgmpLeaveForwardingDescriptor : MessageDescriptor
	{
	    public GetOnuIgmpLeaveForwardingDescriptor() : base(typeof(GetOnuIgmpLeaveForwardingRequest), typeof(GetOnuIgmpLeaveForwardingResponse), 0x0218, "GetOnuIgmpLeaveForwarding", "Get ONU IGMP Leave Forwarding", "ONU IGMP Leave Forwarding", Categories.Igmp) { }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
			{
			    // The converter built here turns a Get request into a Set response through the
			    // request's own ToSetResponse method.
			    return new IMessageConverter[] {new MessageConverter<GetOnuIgmpLeaveForwardingRequest, SetOnuIgmpLeaveForwardingResponse>("Set ONU IGMP Leave Forwarding Response", 0x0219, ToSetResponse)};
			}
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
			{
			    // The converter built here turns a Get response into a Set request, which lets a
			    // read forwarding setting be sent back as a write.
			    return new IMessageConverter[] {new MessageConverter<GetOnuIgmpLeaveForwardingResponse, SetOnuIgmpLeaveForwardingRequest>("Set ONU IGMP Leave Forwarding Request", 0x0219, ToSetRequest)};
			}
        }

        private static SetOnuIgmpLeaveForwardingResponse ToSetResponse(GetOnuIgmpLeaveForwardingRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuIgmpLeaveForwardingRequest ToSetRequest(GetOnuIgmpLeaveForwardingResponse source)
		{
			return source.ToSetRequest();
		}

        public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),
				new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor(),
			};
		}

        /// <summary>
        /// Onu is the only field that identifies the target; Forwarding is the data read back.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),
			};
		}

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),
			};
		}

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),
				new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor(),
			};
		}

    
	}

	/// <summary>
	/// Declared over both base types so the same descriptor handles the ONU on either the request
	/// or the response.
	/// </summary>
	internal class GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuIgmpLeaveForwardingRequestBase, GetOnuIgmpLeaveForwardingResponseBase>
	{
		public GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor() : base("Onu", "ONU", "Target ONU") { }

		public override MacAddress GetValue(GetOnuIgmpLeaveForwardingRequestBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuIgmpLeaveForwardingRequestBase parent, MacAddress value)
		{
			parent.Onu = value;
		}

		public override MacAddress GetValue(GetOnuIgmpLeaveForwardingResponseBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuIgmpLeaveForwardingResponseBase parent, MacAddress value)
		{
			parent.Onu = value;
		}

    }

	/// <summary>
	/// Bound only to the response base, so Forwarding is absent from the request field list.
	/// </summary>
	internal class GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OnuIgmpUnknownLeaveForwarding, GetOnuIgmpLeaveForwardingResponseBase>
	{
		public GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor() : base("Forwarding", "Forwarding", "IGMP unknown leave forwarding behavior") { }

		public override Ixnedex.Host.Messages.Tip.Structures.OnuIgmpUnknownLeaveForwarding GetValue(GetOnuIgmpLeaveForwardingResponseBase parent)
		{
			return parent.Forwarding;
		}

		public override void SetValue(GetOnuIgmpLeaveForwardingResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OnuIgmpUnknownLeaveForwarding value)
		{
			parent.Forwarding = value;
		}

    }
}
