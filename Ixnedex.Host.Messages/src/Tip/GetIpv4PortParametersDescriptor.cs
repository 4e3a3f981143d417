namespace Ixnedex.Host.Messages.Tip
{
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip;
	using Utilities;
	using Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// Describes message 0x207 for the message browser: its request and response types, its
	/// category, and its fields. The converters point to the Set message, 0x208.
	/// </summary>
	internal class GetIpv4PortParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetIpv4PortParametersDescriptor"/> class.
		/// </summary>
		public GetIpv4PortParametersDescriptor() : base(typeof(GetIpv4PortParametersRequest) ,typeof(GetIpv4PortParametersResponse),0x207, "GetIpv4PortParameters","Get IPv4 Port Parameters","Manage IPv4 parameters per OLT LNP port" ,Categories.Layer3) {	}

		/// <summary>
		/// Gets all of the other messages that this message understands how to convert to.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { new MessageConverter<GetIpv4PortParametersRequest, SetIpv4PortParametersResponse>("Set IPv4 Port Parameters Response", 0x208, ToSetResponse) }; } }
		/// <summary>
		/// Gets all of the other messages that this message understands how to convert to.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { new MessageConverter<GetIpv4PortParametersResponse, SetIpv4PortParametersRequest>("Set IPv4 Port Parameters Request", 0x208, ToSetRequest) }; } }

		/// <summary>
		/// Used by the request converter, which maps a Get request to a Set response for the same
		/// port.
		/// </summary>
		private static SetIpv4PortParametersResponse ToSetResponse(GetIpv4PortParametersRequest source)
		{
			return source.ToSetResponse();
		}
		/// <summary>
		/// Used by the response converter, which turns a Get response into a Set request with the
		/// same values.
		/// </summary>
		private static SetIpv4PortParametersRequest ToSetRequest(GetIpv4PortParametersResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
        /// Gets an IEnumerable{IFieldDescriptor} that describes all of the fields in this 
		/// message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() 
		{
			// The full field list is LnpPort, then Sa, then Reserved. LnpPort is shared by both
			// sides, and the other two exist only in the response.
			return new IFieldDescriptor[] { 
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor(),
				new GetIpv4PortParameters_Response_SaFieldDescriptor(),
				new GetIpv4PortParameters_Response_ReservedFieldDescriptor()
			};
		}
		/// <summary>
        /// Gets an IEnumerable{IFieldDescriptor} that describes the id fields in this 
		/// message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() 
		{ 
			// LnpPort is the only ID field. It is the same field the SendResult check compares
			// between request and response.
			return new IFieldDescriptor[] { 
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor()
			};
		}
		/// <summary>
        /// Gets an IEnumerable{IFieldDescriptor} that describes the request side fields in this 
		/// message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() 
		{ 
			// A Get request carries only the port to query.
			return new IFieldDescriptor[] { 
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor()
			};
		}
		/// <summary>
        /// Gets an IEnumerable{IFieldDescriptor} that describes the response side fields in this 
		/// message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() 
		{ 
			// The response repeats the port, then the source address and the reserved value.
			return new IFieldDescriptor[] { 
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor(),
				new GetIpv4PortParameters_Response_SaFieldDescriptor(),
				new GetIpv4PortParameters_Response_ReservedFieldDescriptor()
			};
		}

	}

	/// <summary>
	/// This descriptor binds to both the request and the response base types, because the port
	/// appears on both sides.
	/// </summary>
	internal class GetIpv4PortParameters_IDField_LnpPortFieldDescriptor : FieldDescriptor<Utilities.PortLabel,
		GetIpv4PortParametersRequestBase,
		GetIpv4PortParametersResponseBase
		>
	{
		public GetIpv4PortParameters_IDField_LnpPortFieldDescriptor() : base("LnpPort","Lnp Port","Target OLT LNP port") { }
		public override Utilities.PortLabel GetValue(GetIpv4PortParametersRequestBase parent) { return parent.LnpPort; }
		public override void SetValue(GetIpv4PortParametersRequestBase parent, Utilities.PortLabel value) { parent.LnpPort = value; }
		public override Utilities.PortLabel GetValue(GetIpv4PortParametersResponseBase parent) { return parent.LnpPort; }
		public override void SetValue(GetIpv4PortParametersResponseBase parent, Utilities.PortLabel value) { parent.LnpPort = value; }
	}

	/// <summary>
	/// Sa binds only to the response base type, since the request has no such field.
	/// </summary>
	internal class GetIpv4PortParameters_Response_SaFieldDescriptor : FieldDescriptor<Utilities.IpAddress,
		GetIpv4PortParametersResponseBase
		>
	{
		public GetIpv4PortParameters_Response_SaFieldDescriptor() : base("Sa","Sa","IPv4 source address") { }
		public override Utilities.IpAddress GetValue(GetIpv4PortParametersResponseBase parent) { return parent.Sa; }
		public override void SetValue(GetIpv4PortParametersResponseBase parent, Utilities.IpAddress value) { parent.Sa = value; }
	}

	/// <summary>
	/// Reserved binds only to the response. Its description asks for zero, but SetValue stores any
	/// value unchanged.
	/// </summary>
	internal class GetIpv4PortParameters_Response_ReservedFieldDescriptor : FieldDescriptor<ulong,
		GetIpv4PortParametersResponseBase
		>
	{
		public GetIpv4PortParameters_Response_ReservedFieldDescriptor() : base("Reserved","Reserved","Reserved -- set to 0") { }
		public override ulong GetValue(GetIpv4PortParametersResponseBase parent) { return parent.Reserved; }
		public override void SetValue(GetIpv4PortParametersResponseBase parent, ulong value) { parent.Reserved = value; }
	}
}
