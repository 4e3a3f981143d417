/*
 * Registers message 242 with the framework: its request and response types, names, description and
 * category. It also offers converters that turn a Get request into a Set response and a Get
 * response into a Set request, both by calling the message classes' own To methods. The two field
 * descriptor classes expose Target and Param by name, so code can read and write them without
 * knowing the message types. The Target descriptor works on both request and response, while Param
 * works on the response only.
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
	///   An OLT LACP Pass Through (Legacy) Get message
	/// </summary>
	internal class GetOltLacpPassThroughLegacyDescriptor : MessageDescriptor
	{
		/// <summary>
		///   default ctor
		/// </summary>
		public GetOltLacpPassThroughLegacyDescriptor()
			: base(typeof(GetOltLacpPassThroughLegacyRequest), typeof(GetOltLacpPassThroughLegacyResponse), 242, "GetOltLacpPassThroughLegacy", "Get OLT LACP Pass Through (Legacy)", "OLT port LACP pass-through configuration", Categories.Orphan)
		{
		}

		/// <summary>
		///   Message converters from request to other messages
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read of this property builds a new array and a new converter instance.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltLacpPassThroughLegacyRequest,SetOltLacpPassThroughLegacyResponse>("Set OLT LACP Pass Through (Legacy) Response", 243, ToSetResponse),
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
					new MessageConverter<GetOltLacpPassThroughLegacyResponse,SetOltLacpPassThroughLegacyRequest>("Set OLT LACP Pass Through (Legacy) Request", 243, ToSetRequest),
				};
			}
		}
		/// <summary>
		/// Passes the work to the request's ToSetResponse, which puts a clone of Target into a new
		/// Set response and leaves everything else at its default.
		/// </summary>
		private static SetOltLacpPassThroughLegacyResponse ToSetResponse(GetOltLacpPassThroughLegacyRequest source)
		{
			return source.ToSetResponse();
		}
		/// <summary>
		/// The source's ToSetRequest clones both Target and Param, so editing the new Set request
		/// never changes the Get response it came from.
		/// </summary>
		private static SetOltLacpPassThroughLegacyRequest ToSetRequest(GetOltLacpPassThroughLegacyResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		///   Gets a collection of all field descriptors for this message
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// This holds the same two fields, in the same order, as GetResponseFields, because
			// every field of this message is carried in the response.
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor(),
				new GetOltLacpPassThroughLegacy_Response_ParamFieldDescriptor(),
			};
		}

		/// <summary>
		///   Gets only the ID field descriptors
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target is the only ID field, and it matches the check in the request's SendResult,
			// which throws if a successful response echoes a different Target.
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor(),
			};
		}

		/// <summary>
		///   Gets only the message request fields
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request carries only the ID field; Param exists only in the response.
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor(),
			};
		}

		/// <summary>
		///   Gets only the message response fields
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor(),
				new GetOltLacpPassThroughLegacy_Response_ParamFieldDescriptor(),
			};
		}
	}
}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// One descriptor is generic over both the request and response bases, so the shared ID field
	/// can be read or written on either side through the same name.
	/// </summary>
	internal class GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltLacpPassThroughLegacyRequestBase, GetOltLacpPassThroughLegacyResponseBase>
	{
		public GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor()
			: base("Target", "Target", "Target OLT port")
		{
		}

		public override PortLabel GetValue(GetOltLacpPassThroughLegacyRequestBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltLacpPassThroughLegacyRequestBase parent, PortLabel value)
		{
			// Stores the caller's instance as given, without cloning, so later changes to that
			// PortLabel show up in the message.
			parent.Target = value;
		}

		public override PortLabel GetValue(GetOltLacpPassThroughLegacyResponseBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltLacpPassThroughLegacyResponseBase parent, PortLabel value)
		{
			parent.Target = value;
		}
	}
	/// <summary>
	/// This descriptor is bound only to the response base, because the request has no Param field.
	/// </summary>
	internal class GetOltLacpPassThroughLegacy_Response_ParamFieldDescriptor : FieldDescriptor<PassThroughParams, GetOltLacpPassThroughLegacyResponseBase>
	{
		public GetOltLacpPassThroughLegacy_Response_ParamFieldDescriptor()
			: base("Param", "Param", "LACP configuration parameters")
		{
		}

		public override PassThroughParams GetValue(GetOltLacpPassThroughLegacyResponseBase parent)
		{
			return parent.Param;
		}

		public override void SetValue(GetOltLacpPassThroughLegacyResponseBase parent, PassThroughParams value)
		{
			parent.Param = value;
		}
	}
}
