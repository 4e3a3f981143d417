/*
 * Registers message 183, which sets the advanced rules of one ONU port. It pairs the Set request
 * and response and adds four converters. A Set request can become a Get response (ID 182) or a
 * Delete request (ID 184). A Set response can become a Get request (ID 182) or a Delete response
 * (ID 184). The field lists mark the ONU port as the ID field. The request carries the port,
 * flags, rule count and rules, while the response lists only the port.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.Collections.Generic;
	using Utilities;

	internal class SetOnuRulesAdvancedDescriptor : MessageDescriptor
	{
		public SetOnuRulesAdvancedDescriptor()
			: base(typeof(SetOnuRulesAdvancedRequest), typeof(SetOnuRulesAdvancedResponse), 183, "SetOnuRulesAdvanced",
			"Set ONU Rules Advanced", "Manage ONU rules", Categories.Classification)
		{
		}

		#region Convenience Methods

		/// <summary>
		/// Static wrappers so the instance conversions can be passed to MessageConverter as
		/// delegates.
		/// </summary>
		static GetOnuRulesAdvancedResponse ToGetResponse(SetOnuRulesAdvancedRequest source)
		{
			return source.ToGetResponse();
		}
		static DeleteOnuRulesAdvancedRequest ToDeleteRequest(SetOnuRulesAdvancedRequest source)
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// Response-side wrappers. Each copies only the ONU port.
		/// </summary>
		static GetOnuRulesAdvancedRequest ToGetRequest(SetOnuRulesAdvancedResponse source)
		{
			return source.ToGetRequest();
		}
		static DeleteOnuRulesAdvancedResponse ToDeleteResponse(SetOnuRulesAdvancedResponse source)
		{
			return source.ToDeleteResponse();
		}

		#endregion

		#region Class Overrides

		/// <summary>
		/// A new array on each read. The two request conversions target IDs 182 and 184.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuRulesAdvancedRequest, GetOnuRulesAdvancedResponse>("Get ONU Rules Advanced Response", 182, ToGetResponse),
					new MessageConverter<SetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedRequest>("Delete ONU Rules Advanced Request", 184, ToDeleteRequest),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuRulesAdvancedResponse, GetOnuRulesAdvancedRequest>("Get ONU Rules Advanced Request", 182, ToGetRequest),
					new MessageConverter<SetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedResponse>("Delete ONU Rules Advanced Response", 184, ToDeleteResponse),
				};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{ 
				new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesFieldDescriptor(),
			};
		}

		/// <summary>
		/// The ONU port alone identifies which entry this message addresses. The request's
		/// SendResult checks the reply against this field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{ 
				new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
			};
		}

		/// <summary>
		/// The request sends the full rule set for the port: global flags, the rule count and the
		/// rule entries.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{ 
				new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(),
				new GetOnuRulesAdvanced_Response_RulesFieldDescriptor(),
			};
		}

		/// <summary>
		/// The reply echoes only the ID field, the ONU port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{ 
				new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
			};
		}

		#endregion //Class Overrides
	}
}
