/*
 * Describes message 429 to the message framework: its request and response types, display names,
 * category, and the fields each side carries. The converter properties turn a Get request into an
 * Add response and a Get response into an Add request, both under message id 430, by calling the
 * ToAdd methods on the message classes. The field descriptors make Onu the single ID field shared
 * by request and response. DomainsCount and Domains are response-only fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	class GetOnuIPMulticastDomainsDescriptor : MessageDescriptor
	{
		public GetOnuIPMulticastDomainsDescriptor()
			: base(typeof(GetOnuIPMulticastDomainsRequest), typeof(GetOnuIPMulticastDomainsResponse), (ushort)429, "GetOnuIPMulticastDomains", "Get ONU IP Multicast Domains", "Manage ONU Multicast Domains", Categories.Igmp) { }

		/// <summary>
		/// Each access builds a new array. The conversion copies only Onu, since the request has no
		/// Domains to carry.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetOnuIPMulticastDomainsRequest, AddOnuIPMulticastDomainsResponse>(
						"Add ONU IP Multicast Domains Response",
						(ushort)430,
						ToAddResponse),
				};
			}
		}

		/// <summary>
		/// Turns a Get response into an Add request that carries clones of its Onu and Domains
		/// instead of the response's own instances.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetOnuIPMulticastDomainsResponse, AddOnuIPMulticastDomainsRequest>(
						"Add ONU IP Multicast Domains Request",
						(ushort)430,
						ToAddRequest),
				};
			}
		}

		private static AddOnuIPMulticastDomainsResponse ToAddResponse(GetOnuIPMulticastDomainsRequest source)
		{
			return source.ToAddResponse();
		}
		private static AddOnuIPMulticastDomainsRequest ToAddRequest(GetOnuIPMulticastDomainsResponse source)
		{
			return source.ToAddRequest();
		}

		/// <summary>
		/// Returns the union of the request and response fields, listing Onu once even though both
		/// sides carry it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsFieldDescriptor(),
			};
		}
		/// <summary>
		/// Onu is the only identifying field, and SendResult in the request class checks that it
		/// matches between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor(),
				new GetOnuIPMulticastDomains_Response_DomainsFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// One descriptor serves both message sides, with a getter and setter overload for each parent
	/// type, so Onu is read and written the same way on request and response.
	/// </summary>
	class GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuIPMulticastDomainsRequestBase, GetOnuIPMulticastDomainsResponseBase>
	{
		public GetOnuIPMulticastDomains_IDField_OnuFieldDescriptor()
			: base("Onu", "ONU", "Target ONU") { }

		public override MacAddress GetValue(GetOnuIPMulticastDomainsRequestBase parent) { return parent.Onu; }
		public override void SetValue(GetOnuIPMulticastDomainsRequestBase parent, MacAddress value) { parent.Onu = value; }

		public override MacAddress GetValue(GetOnuIPMulticastDomainsResponseBase parent) { return parent.Onu; }
		public override void SetValue(GetOnuIPMulticastDomainsResponseBase parent, MacAddress value) { parent.Onu = value; }
	}

	class GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor : FieldDescriptor<byte, GetOnuIPMulticastDomainsResponseBase>
	{
		public GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor()
			: base("DomainsCount", "Domains Count", "Number of elements in Domains") { }

		/// <summary>
		/// The response computes DomainsCount from Domains.Count, so there is nothing to set; the
		/// count changes only when Domains is edited.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public override byte GetValue(GetOnuIPMulticastDomainsResponseBase parent) { return parent.DomainsCount; }
	}

	class GetOnuIPMulticastDomains_Response_DomainsFieldDescriptor : FieldDescriptor<BoundedList<OnuMulticastDomainConfig>, GetOnuIPMulticastDomainsResponseBase>
	{
		public GetOnuIPMulticastDomains_Response_DomainsFieldDescriptor()
			: base("Domains", "Domains", "ONU multicast domains") { }

		public override IListFieldInfo GetListInfo()
		{
			// Links the list to its count field. The 16 here equals the upper bound that the
			// response base uses when it creates Domains.
			return new ListFieldInfo<OnuMulticastDomainConfig>(null, 16, new GetOnuIPMulticastDomains_Response_DomainsCountFieldDescriptor(), null);
		}

		public override BoundedList<OnuMulticastDomainConfig> GetValue(GetOnuIPMulticastDomainsResponseBase parent) { return parent.Domains; }
		public override void SetValue(GetOnuIPMulticastDomainsResponseBase parent, BoundedList<OnuMulticastDomainConfig> value) { parent.Domains = value; }
	}
}
