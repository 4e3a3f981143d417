/*
 * Registers message 182 with the message framework. The descriptor names the request and response
 * types, lists converters to the Set and Delete messages, and supplies one field descriptor per
 * field. Each field descriptor reads or writes a single property on the request or response base
 * class, which gives access to fields by name without the concrete message types. The port is the
 * only ID field and the only request field, while the response lists all four fields in the order
 * Pack writes them.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region Message Descriptor
	/// <summary>
	/// Passes the type pair, ID 182, the short name, title, description and category to the base
	/// descriptor.
	/// </summary>
	class GetOnuRulesAdvancedDescriptor : MessageDescriptor
	{
		public GetOnuRulesAdvancedDescriptor()
			: base(
				typeof(GetOnuRulesAdvancedRequest),
				typeof(GetOnuRulesAdvancedResponse),
				182,
				"GetOnuRulesAdvanced",
				"Get ONU Rules, Advanced",
				"Manage ONU rules",
				Categories.Classification)
		{
		}
		
		/// <summary>
		/// Each converter pairs a target name and target message ID with a static wrapper around
		/// the request's ToSetResponse or ToDeleteResponse. A new array is built on every get.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuRulesAdvancedRequest, SetOnuRulesAdvancedResponse>
						("Set ONU Rules, Advanced Response",
						183,
						ToSetResponse),
					new MessageConverter<GetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedResponse>
						("Delete ONU Rules, Advanced Response",
						184,
						ToDeleteResponse)
				};
			}
		}
		/// <summary>
		/// Same pattern for responses, turning a received rule set into a Set (183) or Delete (184)
		/// request.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuRulesAdvancedResponse, SetOnuRulesAdvancedRequest>
						("Set ONU Rules, Advanced Request",
						183,
						ToSetRequest),
					new MessageConverter<GetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedRequest>
						("Delete ONU Rules, Advanced Request",
						184,
						ToDeleteRequest)
				};
			}
		}
		/// <summary>
		/// These static wrappers give MessageConverter a method group that forwards to the instance
		/// methods on the message.
		/// </summary>
		private static SetOnuRulesAdvancedResponse ToSetResponse(GetOnuRulesAdvancedRequest source)
		{
			return source.ToSetResponse();
		}
		private static DeleteOnuRulesAdvancedResponse ToDeleteResponse(GetOnuRulesAdvancedRequest source)
		{
			return source.ToDeleteResponse();
		}
		private static SetOnuRulesAdvancedRequest ToSetRequest(GetOnuRulesAdvancedResponse source)
		{
			return source.ToSetRequest();
		}
		private static DeleteOnuRulesAdvancedRequest ToDeleteRequest(GetOnuRulesAdvancedResponse source)
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// The order follows the wire layout: port, flags, count, then rules.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesFieldDescriptor()
			};
		}

		/// <summary>
		/// OnuPort is the only ID field, and it is the field SendResult compares after each
		/// successful send.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor() };
		}

		/// <summary>
		/// The request carries nothing but the ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor() };
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesFieldDescriptor()
			};
		}
	}
	#endregion
	#region Field Descriptors
	#region OnuPort
	/// <summary>
	/// Typed on both base classes because the port appears in the request and the response. Each
	/// SetValue goes through the property, so the null check and change event still apply.
	/// </summary>
	class GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuRulesAdvancedRequestBase, GetOnuRulesAdvancedResponseBase>
	{
		public GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor()
			: base("OnuPort", "ONU Port", "ONU port to which the rules apply")
		{
        }

		public override PortLabel GetValue(GetOnuRulesAdvancedRequestBase parent) { return parent.OnuPort; }
		public override void SetValue(GetOnuRulesAdvancedRequestBase parent, PortLabel value) { parent.OnuPort = value; }
		public override PortLabel GetValue(GetOnuRulesAdvancedResponseBase parent) { return parent.OnuPort; }
		public override void SetValue(GetOnuRulesAdvancedResponseBase parent, PortLabel value) { parent.OnuPort = value; }
    }
	#endregion
	#region Flags
	/// <summary>
	/// A response-only field, so the descriptor takes a single parent type.
	/// </summary>
	class GetOnuRulesAdvanced_Response_FlagsFieldDescriptor : FieldDescriptor<OnuGlobalRulesFlags, GetOnuRulesAdvancedResponseBase>
	{
		public GetOnuRulesAdvanced_Response_FlagsFieldDescriptor()
			: base("Flags", "Flags", "Global flags to modify what happens when rules are applied")
		{
        }

		public override OnuGlobalRulesFlags GetValue(GetOnuRulesAdvancedResponseBase parent) { return parent.Flags; }
		public override void SetValue(GetOnuRulesAdvancedResponseBase parent, OnuGlobalRulesFlags value) { parent.Flags = value; }
    }
	#endregion
	#region RulesCount
	class GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor : FieldDescriptor<byte, GetOnuRulesAdvancedResponseBase>
	{
		public GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor()
			: base("RulesCount", "Rules Count", "Number of elements in Rules")
		{
        }

		/// <summary>
		/// The count is derived from Rules.Count and has no setter on the message, so this field is
		/// read-only.
		/// </summary>
		public override bool CanSetValue { get { return false; } }

		public override byte GetValue(GetOnuRulesAdvancedResponseBase parent) { return parent.RulesCount; }
    }
	#endregion
	#region Rules
	class GetOnuRulesAdvanced_Response_RulesFieldDescriptor : FieldDescriptor<BoundedList<OnuRuleEntry>, GetOnuRulesAdvancedResponseBase>
	{
		public GetOnuRulesAdvanced_Response_RulesFieldDescriptor()
			: base("Rules", "Rules", "ONU rule entries")
		{
        }

		/// <summary>
		/// Ties the list to the RulesCount field descriptor; the other three arguments are passed
		/// as null.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<OnuRuleEntry>(null, null, new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(), null);
		}

		public override BoundedList<OnuRuleEntry> GetValue(GetOnuRulesAdvancedResponseBase parent) { return parent.Rules; }
		/// <summary>
		/// Goes through the Rules setter, so a list whose bounds differ from 0..255 is rejected
		/// with ArgumentException.
		/// </summary>
		public override void SetValue(GetOnuRulesAdvancedResponseBase parent, BoundedList<OnuRuleEntry> value) { parent.Rules = value; }
    }
	#endregion
	#endregion
}
