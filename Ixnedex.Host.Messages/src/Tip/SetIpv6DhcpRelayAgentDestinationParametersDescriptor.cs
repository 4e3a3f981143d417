/*
 * Registers the Set IPv6 DHCP relay agent destination parameters message under ID 0x01e1 in the
 * Layer3 category. It pairs the Set request and response types. Converters map a Set request onto
 * the Get response for ID 0x01e0, and a Set response onto the Get request, using the messages' own
 * ToGetResponse and ToGetRequest. The field lists reuse the Get message's descriptors because the
 * Set request carries the Get response's fields.
 */
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
	class SetIpv6DhcpRelayAgentDestinationParametersDescriptor : MessageDescriptor
	{


		public SetIpv6DhcpRelayAgentDestinationParametersDescriptor()
			: base(typeof(SetIpv6DhcpRelayAgentDestinationParametersRequest),
				   typeof(SetIpv6DhcpRelayAgentDestinationParametersResponse),
				   0x01e1,
				   "SetIpv6DhcpRelayAgentDestinationParameters",
				   "Set IPv6 DHCP Relay Agent Destination Parameters",
				   "Manage OLT IPv6 DHCP relay agent destination parameters",
				   Categories.Layer3)
		{
		}

		/// <summary>
		/// A new array is built on each read, so callers get a fresh converter every time.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The Set request's content is reshaped as the Get response (0x01e0) that would
				// report the same settings.
				return new IMessageConverter[]
				{
				    new MessageConverter<SetIpv6DhcpRelayAgentDestinationParametersRequest, GetIpv6DhcpRelayAgentDestinationParametersResponse>(
							"Get IPv6 DHCP Relay Agent Destination Parameters Response",
							0x01e0,
							new MessagePartConverter<SetIpv6DhcpRelayAgentDestinationParametersRequest, GetIpv6DhcpRelayAgentDestinationParametersResponse>(ToGetResponse))
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The Set response, which carries only DestID, is mapped to the Get request that
				// would query the same destination.
				return new IMessageConverter[]
				{
				    new MessageConverter<SetIpv6DhcpRelayAgentDestinationParametersResponse, GetIpv6DhcpRelayAgentDestinationParametersRequest>(
							"Get IPv6 DHCP Relay Agent Destination Parameters Request",
							0x01e0,
							new MessagePartConverter<SetIpv6DhcpRelayAgentDestinationParametersResponse, GetIpv6DhcpRelayAgentDestinationParametersRequest>(ToGetRequest))
				};
			}
		}

		private static GetIpv6DhcpRelayAgentDestinationParametersResponse ToGetResponse(SetIpv6DhcpRelayAgentDestinationParametersRequest arg)
		{
		    return arg.ToGetResponse();
		}

		private static GetIpv6DhcpRelayAgentDestinationParametersRequest ToGetRequest(SetIpv6DhcpRelayAgentDestinationParametersResponse arg)
		{
		    return arg.ToGetRequest();
		}

		/// <summary>
		/// DestID, LinkAddress, the entry count and the entries, in the order they appear on the
		/// wire.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
				new GetIpv6DhcpRelayAgentDestinationParameters_Response_LinkAddressFieldDescriptor(),
				new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor(),
				new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesFieldDescriptor()
			};
		}
		/// <summary>
		/// DestID alone identifies the destination. The Set request's SendResult checks this same
		/// field against the response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor()
			};
		}
		/// <summary>
		/// Same as all fields, since the Set request carries the whole Get response payload.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
				new GetIpv6DhcpRelayAgentDestinationParameters_Response_LinkAddressFieldDescriptor(),
				new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesCountFieldDescriptor(),
				new GetIpv6DhcpRelayAgentDestinationParameters_Response_InsertionEntriesFieldDescriptor()
			};
		}
		/// <summary>
		/// The Set response echoes only DestID.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor()
			};
		}
	}
}
