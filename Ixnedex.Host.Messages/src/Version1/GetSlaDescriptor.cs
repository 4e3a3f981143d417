/*
 * Describes the GetSla message to the message framework and links it to SetSla. The request
 * converter turns a GetSlaRequest into a SetSlaResponse, and the response converter turns a
 * GetSlaResponse into a SetSlaRequest. Both converters are registered under the SetSla code and
 * delegate to conversion methods on the source messages. The field lists reuse the SetSla
 * descriptors for target, direction, bandwidth, delay, burst and TDM settings, adding only a
 * GetSla-specific Enabled field for the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	// Get SLAs
	internal class GetSlaDescriptor : MessageDescriptor
	{
		public GetSlaDescriptor() : base(typeof(GetSlaRequest),
										 typeof(GetSlaResponse),
										 (ushort) Codes.GetSla,
										 "GetSla",
										 "Get SLA",
										 "Manage SLA parameters",
										 Categories.SlaControl)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Builds a new array on each read, holding one converter whose target is the
				// SetSla code.
				return new IMessageConverter[]
				{
					new MessageConverter<GetSlaRequest, SetSlaResponse>("Set SLA Response",
						(ushort) Codes.SetSla,
						ToSetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The mirror of RequestConverters: a GetSla reply becomes a SetSlaRequest.
				return new IMessageConverter[]
				{
					new MessageConverter<GetSlaResponse, SetSlaRequest>("Set SLA Request",
						(ushort) Codes.SetSla,
						ToSetRequest)
				};
			}
		}

		/// <summary>
		/// Static wrappers that are passed above as the conversion delegates; the conversion itself
		/// is done by methods on the message types.
		/// </summary>
		private static SetSlaResponse ToSetResponse(GetSlaRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetSlaRequest ToSetRequest(GetSlaResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Enabled comes first here but last in GetResponseFields, so code that relies on field
			// order sees a different sequence from each list.
			return new List<IFieldDescriptor>
			{
				new GetSla_Response_EnabledFieldDescriptor(),
				new SetSla_IDField_TargetFieldDescriptor(),
				new SetSla_IDField_DirFieldDescriptor(),
				new SetSla_Request_MinBwFieldDescriptor(),
				new SetSla_Request_MaxBwFieldDescriptor(),
				new SetSla_Request_DelayFieldDescriptor(),
				new SetSla_Request_MaxBurstFieldDescriptor(),
				new SetSla_Request_TdmRateFieldDescriptor(),
				new SetSla_Request_TdmGrantLenFieldDescriptor(),
				new SetSla_Request_ReservedFieldDescriptor()
			};
		}

		/// <summary>
		/// Target and direction together identify an SLA, and the request carries only these two
		/// fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new List<IFieldDescriptor>
			{
				new SetSla_IDField_TargetFieldDescriptor(),
				new SetSla_IDField_DirFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new List<IFieldDescriptor>
			{
				new SetSla_IDField_TargetFieldDescriptor(),
				new SetSla_IDField_DirFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new List<IFieldDescriptor>
			{
				new SetSla_IDField_TargetFieldDescriptor(),
				new SetSla_IDField_DirFieldDescriptor(),
				new SetSla_Request_MinBwFieldDescriptor(),
				new SetSla_Request_MaxBwFieldDescriptor(),
				new SetSla_Request_DelayFieldDescriptor(),
				new SetSla_Request_MaxBurstFieldDescriptor(),
				new SetSla_Request_TdmRateFieldDescriptor(),
				new SetSla_Request_TdmGrantLenFieldDescriptor(),
				new SetSla_Request_ReservedFieldDescriptor(),
				new GetSla_Response_EnabledFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// The one field descriptor specific to GetSla, bound to GetSlaResponse only.
	/// </summary>
	internal class GetSla_Response_EnabledFieldDescriptor : FieldDescriptor<bool, GetSlaResponse>
	{
		public GetSla_Response_EnabledFieldDescriptor() : base("Enabled", "Enabled", "SLA enabled state")
		{
		}

		public override bool GetValue(GetSlaResponse parent)
		{
			return parent.Enabled;
		}

		public override void SetValue(GetSlaResponse parent, bool value)
		{
			parent.Enabled = value;
		}
	}
}
