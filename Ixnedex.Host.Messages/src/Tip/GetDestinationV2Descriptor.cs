/*
 * Describes message 0x0294 to the message framework: which request and response classes it uses,
 * how either side converts into the matching Set message 0x0295, and which fields each side
 * exposes. The constructor registers the type pair, the ID, the names and the category. Generic
 * tooling reads the converter properties and field lists to show or edit a message, or to turn a
 * Get into a Set. Each field descriptor reads and writes one property on the request or response
 * base class. The Links descriptor names the LinksCount descriptor as its length field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetDestinationV2Descriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes the request type, the response type, message ID 0x0294, the internal name, the
		/// display name, an empty string and the Domain category to the base descriptor.
		/// </summary>
		public GetDestinationV2Descriptor() : base(typeof(GetDestinationV2Request), typeof(GetDestinationV2Response), 0x0294, "GetDestinationV2", "Get Destination V2", "", Categories.Domain)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new converter array is built on every read. The converter turns a Get request
				// into a Set response (0x0295) that carries the same Id.
				return new IMessageConverter[]
					{
						new MessageConverter<GetDestinationV2Request, SetDestinationV2Response>("Set Destination V2 Response", 0x0295, ToSetResponse)
					};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// This is the reverse direction: a received Get response becomes a Set request
				// with its Id, its DomainId and a cloned Links list, so values that were read can
				// be written back.
				return new IMessageConverter[]
					{
						new MessageConverter<GetDestinationV2Response, SetDestinationV2Request>("Set Destination V2 Request", 0x0295, ToSetRequest)
					};
			}
		}

		static SetDestinationV2Response ToSetResponse(GetDestinationV2Request source)
		{
			return source.ToSetResponse();
		}
		static SetDestinationV2Request ToSetRequest(GetDestinationV2Response source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Lists every field once. Id comes first because it is the only field the request carries
		/// and the one the response must echo.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				{
					new GetDestinationV2_IDField_IdFieldDescriptor(),
					new GetDestinationV2_Response_DomainIdFieldDescriptor(),
					new GetDestinationV2_Response_LinksCountFieldDescriptor(),
					new GetDestinationV2_Response_LinksFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
				{
					new GetDestinationV2_IDField_IdFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
				{
					new GetDestinationV2_IDField_IdFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
				{
					new GetDestinationV2_IDField_IdFieldDescriptor(),
					new GetDestinationV2_Response_DomainIdFieldDescriptor(),
					new GetDestinationV2_Response_LinksCountFieldDescriptor(),
					new GetDestinationV2_Response_LinksFieldDescriptor()
				};
		}
	}

	/// <summary>
	/// Id is the one field that both sides carry, so this descriptor uses the two-parent base and
	/// supplies a getter and a setter for each parent.
	/// </summary>
	class GetDestinationV2_IDField_IdFieldDescriptor : FieldDescriptor<ushort, GetDestinationV2RequestBase, GetDestinationV2ResponseBase>
	{
		public GetDestinationV2_IDField_IdFieldDescriptor() : base("Id", "Id", "")
		{
		}

		public override ushort GetValue( GetDestinationV2RequestBase parent)
		{
			return parent.Id;
		}
		public override void SetValue(GetDestinationV2RequestBase parent, ushort value)
		{
			parent.Id = value;
		}

		public override ushort GetValue(GetDestinationV2ResponseBase parent)
		{
			return parent.Id;
		}
		public override void SetValue(GetDestinationV2ResponseBase parent, ushort value)
		{
			parent.Id = value;
		}
	}

	class GetDestinationV2_Response_DomainIdFieldDescriptor : FieldDescriptor<ushort, GetDestinationV2ResponseBase>
	{
		public GetDestinationV2_Response_DomainIdFieldDescriptor() : base("DomainId", "Domain Id", "")
		{
		}

		public override ushort GetValue( GetDestinationV2ResponseBase parent)
		{
			return parent.DomainId;
		}
		public override void SetValue(GetDestinationV2ResponseBase parent, ushort value)
		{
			parent.DomainId = value;
		}
	}

	class GetDestinationV2_Response_LinksCountFieldDescriptor : FieldDescriptor<byte, GetDestinationV2ResponseBase>
	{
		public GetDestinationV2_Response_LinksCountFieldDescriptor() : base("LinksCount", "Links Count", "")
		{
		}

		/// <summary>
		/// LinksCount comes from the list, so tools can read it but not set it, and no SetValue
		/// override exists.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}
		public override byte GetValue( GetDestinationV2ResponseBase parent)
		{
			return parent.LinksCount;
		}
	}

	class GetDestinationV2_Response_LinksFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestLinkV2>, GetDestinationV2ResponseBase>
	{
		public GetDestinationV2_Response_LinksFieldDescriptor() : base("Links", "Links", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Ties the list to its count field so the framework can size Links from LinksCount.
			// The other three arguments are left null.
			return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.DestLinkV2>(null, null, (IFieldDescriptor) new GetDestinationV2_Response_LinksCountFieldDescriptor(), null);
		}

		public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestLinkV2> GetValue( GetDestinationV2ResponseBase parent)
		{
			return parent.Links;
		}
		public override void SetValue(GetDestinationV2ResponseBase parent, BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestLinkV2> value)
		{
			parent.Links = value;
		}
	}
}
