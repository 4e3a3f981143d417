/*
 * Registers message 240 with the framework, along with its request and response types, names,
 * description and the Rstp category. It offers two converters: a Get request becomes a Set
 * response, and a Get response becomes a Set request, each through a To method on the source
 * message. The two field descriptor classes let code get and set Target and Param by name. Target
 * is reachable on both request and response, while Param is reachable on the response only.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///   An OLT RSTP Pass Through (Legacy) Get message
	/// </summary>
	internal class GetOltRstpPassThroughLegacyDescriptor : MessageDescriptor
	{
		/// <summary>
		///   default ctor
		/// </summary>
		public GetOltRstpPassThroughLegacyDescriptor()
			: base(typeof(GetOltRstpPassThroughLegacyRequest), typeof(GetOltRstpPassThroughLegacyResponse), 240, "GetOltRstpPassThroughLegacy", "Get OLT RSTP Pass Through (Legacy)", "OLT port RSTP pass-through configuration", Categories.Rstp)
		{
		}

		/// <summary>
		///   Message converters from request to other messages
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A fresh array and converter are created on every read of this property.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltRstpPassThroughLegacyRequest,SetOltRstpPassThroughLegacyResponse>("Set OLT RSTP Pass Through (Legacy) Response", 241, ToSetResponse),
				};
			}
		}
		/// <summary>
		///   Message converters from response to other messages
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltRstpPassThroughLegacyResponse,SetOltRstpPassThroughLegacyRequest>("Set OLT RSTP Pass Through (Legacy) Request", 241, ToSetRequest),
				};
			}
		}
		/// <summary>
		/// A thin adapter so the converter can call the request's ToSetResponse through a static
		/// method reference.
		/// </summary>
		private static SetOltRstpPassThroughLegacyResponse ToSetResponse(GetOltRstpPassThroughLegacyRequest source)
		{
			return source.ToSetResponse();
		}
		/// <summary>
		/// Same adapter pattern for the response side; the actual field copying happens in the
		/// source's ToSetRequest.
		/// </summary>
		private static SetOltRstpPassThroughLegacyRequest ToSetRequest(GetOltRstpPassThroughLegacyResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		///   Gets a collection of all field descriptors for this message
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Lists every field of the message, Target first and then Param, which is also exactly
			// the list that GetResponseFields returns.
			return new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughLegacy_Response_ParamFieldDescriptor(),
			};
		}

		/// <summary>
		///   Gets only the ID field descriptors
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target is the single field that identifies which port the message is about.
			return new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
			};
		}

		/// <summary>
		///   Gets only the message request fields
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request sends only Target; Param is present only in replies.
			return new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
			};
		}

		/// <summary>
		///   Gets only the message response fields
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor(),
				new GetOltRstpPassThroughLegacy_Response_ParamFieldDescriptor(),
			};
		}
	}
}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Generic over both the request and response bases, so one instance can read or write Target
	/// on either message through the same name.
	/// </summary>
	internal class GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltRstpPassThroughLegacyRequestBase, GetOltRstpPassThroughLegacyResponseBase>
	{
		public GetOltRstpPassThroughLegacy_IDField_TargetFieldDescriptor()
			: base("Target", "Target", "Target OLT port")
		{
		}

		public override PortLabel GetValue(GetOltRstpPassThroughLegacyRequestBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltRstpPassThroughLegacyRequestBase parent, PortLabel value)
		{
			// Assigns the reference directly, without a clone.
			parent.Target = value;
		}

		public override PortLabel GetValue(GetOltRstpPassThroughLegacyResponseBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltRstpPassThroughLegacyResponseBase parent, PortLabel value)
		{
			parent.Target = value;
		}
	}
	/// <summary>
	/// Bound only to the response base, because the request has no Param field.
	/// </summary>
	internal class GetOltRstpPassThroughLegacy_Response_ParamFieldDescriptor : FieldDescriptor<PassThroughParams, GetOltRstpPassThroughLegacyResponseBase>
	{
		public GetOltRstpPassThroughLegacy_Response_ParamFieldDescriptor()
			: base("Param", "Param", "RSTP configuration parameters")
		{
		}

		public override PassThroughParams GetValue(GetOltRstpPassThroughLegacyResponseBase parent)
		{
			return parent.Param;
		}

		public override void SetValue(GetOltRstpPassThroughLegacyResponseBase parent, PassThroughParams value)
		{
			parent.Param = value;
		}
	}
}
