/*
 * Describes the "SetDomainVersion1" message, code 0x17C, to the message framework. The descriptor
 * pairs the request and response types and lists which field descriptors make up each side. It
 * also supplies converters to the matching get message, code 0x17B. Each field descriptor reads,
 * and where allowed writes, one property on the request or response base object. The list fields
 * and their element counts are linked: each list descriptor's ListFieldInfo names the count
 * descriptor and the upper bound for that list.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// Ties the request, response, converters and field descriptors of this message together for
	/// the framework, which picks it up through the MessageDescriptor base.
	/// </summary>
	internal class SetDomainVersion1Descriptor : MessageDescriptor
	{
		/// <summary>
		/// The base receives both message types, the numeric code 0x17C, an internal name, a
		/// display name, a description and the Domain category, in that order.
		/// </summary>
		public SetDomainVersion1Descriptor()
			: base(typeof(SetDomainVersion1Request), typeof(SetDomainVersion1Response), 0x17C, "SetDomainVersion1", "Set Domain Version 1", "Manage user-defined domains", Categories.Domain)
		{
			// no implementation
		}


		#region Converters

		/// <summary>
		/// Exactly one converter is offered for a request: it turns this set request into a get
		/// response, labelled with the get message code 0x17B.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{

				// A new array is built on each read of the property, so callers cannot change a
				// shared converter list.
				return new IMessageConverter[]
                {
					new MessageConverter<SetDomainVersion1Request, GetDomainVersion1Response>("Get Domain Version 1 Response", 0x17B, ToGetResponse)
                };
			
			}
		}

		/// <summary>
		/// The single response-side converter goes the other way: a set response becomes a get
		/// request under the same code 0x17B.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{

				return new IMessageConverter[]
                {
					new MessageConverter<SetDomainVersion1Response, GetDomainVersion1Request>("Get Domain Version 1 Request", 0x17B, ToGetRequest)
                };
			
			}
		}

		/// <summary>
		/// Passed as a method group into the converter above; the field mapping itself lives in the
		/// request's own ToGetResponse.
		/// </summary>
		private static GetDomainVersion1Response ToGetResponse(SetDomainVersion1Request source)
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// Used by the response converter; the work is done by the response's ToGetRequest.
		/// </summary>
		private static GetDomainVersion1Request ToGetRequest(SetDomainVersion1Response source)
		{
			return source.ToGetRequest();
		}

		#endregion

		#region Fields

		/// <summary>
		/// Matches GetRequestFields entry for entry, since the response adds only Id, which the
		/// request already has. In the order given, each count field comes directly before the list
		/// it counts.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{

			// Every call creates new descriptor instances; they are stateless, so nothing is
			// shared between calls.
			return new IFieldDescriptor[]
            {

				new SetDomainVersion1_IDField_IdFieldDescriptor(),
				new SetDomainVersion1_Request_SelectorTypeFieldDescriptor(),
				new SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor(),
				new SetDomainVersion1_Request_SelectorValuesFieldDescriptor(),
				new SetDomainVersion1_Request_FlagsFieldDescriptor(),
				new SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor(),
				new SetDomainVersion1_Request_DownstreamRulesFieldDescriptor(),
				new SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor(),
				new SetDomainVersion1_Request_UpstreamRulesFieldDescriptor(),
				new SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor(),
				new SetDomainVersion1_Request_MulticastLinksFieldDescriptor()
            };

		}
		
		/// <summary>
		/// Id is the only key field of this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{

			return new IFieldDescriptor[]
            {
				new SetDomainVersion1_IDField_IdFieldDescriptor()
            };

		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{

			return new IFieldDescriptor[]
            {
				new SetDomainVersion1_IDField_IdFieldDescriptor(),
				new SetDomainVersion1_Request_SelectorTypeFieldDescriptor(),
				new SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor(),
				new SetDomainVersion1_Request_SelectorValuesFieldDescriptor(),
				new SetDomainVersion1_Request_FlagsFieldDescriptor(),
				new SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor(),
				new SetDomainVersion1_Request_DownstreamRulesFieldDescriptor(),
				new SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor(),
				new SetDomainVersion1_Request_UpstreamRulesFieldDescriptor(),
				new SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor(),
				new SetDomainVersion1_Request_MulticastLinksFieldDescriptor()
            };

		}

		/// <summary>
		/// The response carries only the Id back, so this is the single response field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{

			return new IFieldDescriptor[]
            {
				new SetDomainVersion1_IDField_IdFieldDescriptor()
            };

		}
		#endregion
	}
	#region Part Fields

	/// <summary>
	/// Uses the two-parent form of FieldDescriptor, so one Id descriptor works for both the request
	/// base and the response base; each parent type has its own GetValue and SetValue overload.
	/// </summary>
	internal class SetDomainVersion1_IDField_IdFieldDescriptor : FieldDescriptor<UInt16, SetDomainVersion1RequestBase, SetDomainVersion1ResponseBase>
	{
		public SetDomainVersion1_IDField_IdFieldDescriptor()
			: base("Id", "ID", "Domain ID (user-defined)")
		{
			// no implementation
		}

		/// <summary>
		/// Reads the Id from a request.
		/// </summary>
		public override UInt16 GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.Id;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, UInt16 value)
		{
			parent.Id = value;
		}
		/// <summary>
		/// Same field, read from a response.
		/// </summary>
		public override UInt16 GetValue(SetDomainVersion1ResponseBase parent)
		{
			return parent.Id;
		}

		public override void SetValue(SetDomainVersion1ResponseBase parent, UInt16 value)
		{
			parent.Id = value;
		}
	}

	/// <summary>
	/// Gives access to the DomainSelector value of the request; this field exists on the request
	/// side only.
	/// </summary>
	internal class SetDomainVersion1_Request_SelectorTypeFieldDescriptor : FieldDescriptor<DomainSelector, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_SelectorTypeFieldDescriptor()
			: base("SelectorType", "Selector Type", "Selector type")
		{
			// no implementation
		}

		public override DomainSelector GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.SelectorType;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, DomainSelector value)
		{
			parent.SelectorType = value;
		}
	}

	/// <summary>
	/// Exposes the number of selector values. The Byte type fits the list's upper bound of 255
	/// exactly.
	/// </summary>
	internal class SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor : FieldDescriptor<Byte, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor()
			: base("SelectorValuesCount", "Selector Values Count", "Number of elements in Selector Values")
		{
			// no implementation
		}

		
		/// <summary>
		/// With no SetValue override and CanSetValue false, the count is read-only through this
		/// descriptor.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override Byte GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.SelectorValuesCount;
		}

	}

	/// <summary>
	/// Wraps the selector value list; its bound and count link come from GetListInfo.
	/// </summary>
	internal class SetDomainVersion1_Request_SelectorValuesFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_SelectorValuesFieldDescriptor()
			: base("SelectorValues", "Selector Values", "Selector values")
		{
			// no implementation
		}

		public override IListFieldInfo GetListInfo()
		{
			// Sets the upper bound to 255 and names the count descriptor that reports the length;
			// the first and last arguments are passed as null. For example, a list of 3 values has
			// a count of 3, and 255 is the largest count a Byte can hold.
			return new ListFieldInfo<DomainSelectorValue>(null, 255, new SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor(), null);
		}

		public override BoundedList<DomainSelectorValue> GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.SelectorValues;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, BoundedList<DomainSelectorValue> value)
		{
			parent.SelectorValues = value;
		}
	}

	/// <summary>
	/// Reads and writes the DomainFlags value of the request as one field.
	/// </summary>
	internal class SetDomainVersion1_Request_FlagsFieldDescriptor : FieldDescriptor<DomainFlags, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_FlagsFieldDescriptor()
			: base("Flags", "Flags", "Domain flags")
		{
			// no implementation
		}

		public override DomainFlags GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.Flags;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, DomainFlags value)
		{
			parent.Flags = value;
		}
	}

	/// <summary>
	/// Reports the length of the downstream rule list. Like the other count fields, it has no
	/// setter.
	/// </summary>
	internal class SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor : FieldDescriptor<Byte, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor()
			: base("DownstreamRulesCount", "Downstream Rules Count", "Number of elements in Downstream Rules")
		{
			// no implementation
		}

		
		/// <summary>
		/// Writes to this count are refused here, as they are for the selector values count.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override Byte GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.DownstreamRulesCount;
		}

	}

	/// <summary>
	/// Holds the downstream OltRuleEntry list. It is separate from the upstream list but uses the
	/// same element type and bound.
	/// </summary>
	internal class SetDomainVersion1_Request_DownstreamRulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_DownstreamRulesFieldDescriptor()
			: base("DownstreamRules", "Downstream Rules", "Downstream domain filter rules")
		{
			// no implementation
		}

		public override IListFieldInfo GetListInfo()
		{
			// At most 16 downstream rules; each call creates a new count descriptor to link to.
			return new ListFieldInfo<OltRuleEntry>(null, 16, new SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor(), null);
		}

		public override BoundedList<OltRuleEntry> GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.DownstreamRules;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, BoundedList<OltRuleEntry> value)
		{
			parent.DownstreamRules = value;
		}
	}

	/// <summary>
	/// Reports the length of the upstream rule list, which sits right after the downstream list in
	/// field order.
	/// </summary>
	internal class SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor : FieldDescriptor<Byte, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor()
			: base("UpstreamRulesCount", "Upstream Rules Count", "Number of elements in Upstream Rules")
		{
			// no implementation
		}

		
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override Byte GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.UpstreamRulesCount;
		}

	}

	/// <summary>
	/// Holds the upstream OltRuleEntry list, shaped the same way as the downstream list.
	/// </summary>
	internal class SetDomainVersion1_Request_UpstreamRulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_UpstreamRulesFieldDescriptor()
			: base("UpstreamRules", "Upstream Rules", "Upstream domain filter rules")
		{
			// no implementation
		}

		public override IListFieldInfo GetListInfo()
		{
			// At most 16 upstream rules, the same bound as the downstream list.
			return new ListFieldInfo<OltRuleEntry>(null, 16, new SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor(), null);
		}

		public override BoundedList<OltRuleEntry> GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.UpstreamRules;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, BoundedList<OltRuleEntry> value)
		{
			parent.UpstreamRules = value;
		}
	}

	/// <summary>
	/// Reports the length of the multicast link list. It is the last count in the request layout.
	/// </summary>
	internal class SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor : FieldDescriptor<Byte, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor()
			: base("MulticastLinksCount", "Multicast Links Count", "Number of elements in Multicast Links")
		{
			// no implementation
		}

		
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override Byte GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.MulticastLinksCount;
		}

	}

	/// <summary>
	/// Holds the DomainLegacyMulticastLink entries, the last field of the request.
	/// </summary>
	internal class SetDomainVersion1_Request_MulticastLinksFieldDescriptor : FieldDescriptor<BoundedList<DomainLegacyMulticastLink>, SetDomainVersion1RequestBase>
	{
		public SetDomainVersion1_Request_MulticastLinksFieldDescriptor()
			: base("MulticastLinks", "Multicast Links", "Multicast link provisioning")
		{
			// no implementation
		}

		public override IListFieldInfo GetListInfo()
		{
			// At most 4 multicast links, the smallest bound among the three counted lists besides
			// the 16-entry rule lists.
			return new ListFieldInfo<DomainLegacyMulticastLink>(null, 4, new SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor(), null);
		}

		public override BoundedList<DomainLegacyMulticastLink> GetValue(SetDomainVersion1RequestBase parent)
		{
			return parent.MulticastLinks;
		}

		public override void SetValue(SetDomainVersion1RequestBase parent, BoundedList<DomainLegacyMulticastLink> value)
		{
			parent.MulticastLinks = value;
		}
	}
	#endregion
}
