/*
 * Describes message 0x277 to the message framework: its request and response types, name, display
 * text and category. It also lists the field descriptors each side carries. The two converter
 * properties pair this set message with the get message 0x276. A set request becomes a get
 * response, and a set response becomes a get request. The private static methods pass each
 * conversion to the message object itself.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetTdmConfigDescriptor : MessageDescriptor
	{
		public SetTdmConfigDescriptor()
			: base(typeof(SetTdmConfigRequest), typeof(SetTdmConfigResponse), 0x277, "SetTdmConfig", "Set Tdm Config", "", Categories.SlaControl)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Builds a new array on every access. The single converter turns a set request
				// into a 0x276 get response through ToGetResponse.
				return new IMessageConverter[] {
                    new MessageConverter<SetTdmConfigRequest, GetTdmConfigResponse>("Get Tdm Config Response", 0x276, new MessagePartConverter<SetTdmConfigRequest, GetTdmConfigResponse>(ToGetResponse))
                };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Mirrors RequestConverters for the response side, turning a set response into a
				// 0x276 get request through ToGetRequest.
				return new IMessageConverter[] {
                    new MessageConverter<SetTdmConfigResponse, GetTdmConfigRequest>("Get Tdm Config Request", 0x276, new MessagePartConverter<SetTdmConfigResponse, GetTdmConfigRequest>(ToGetRequest))
                };
			}
		}

		/// <summary>
		/// Passes the work to the request's own conversion, so a null source throws
		/// NullReferenceException here.
		/// </summary>
		private static GetTdmConfigResponse ToGetResponse(SetTdmConfigRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetTdmConfigRequest ToGetRequest(SetTdmConfigResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
                new GetTdmConfig_IDField_PortFieldDescriptor(),
                new GetTdmConfig_Response_TimeBaseDivisiorFieldDescriptor(),
                new GetTdmConfig_Response_TdmLinkIntervalFieldDescriptor(),
                new GetTdmConfig_Response_ExtraIntervalFieldDescriptor(),
                new GetTdmConfig_Response_ExtraPeriodEnabledFieldDescriptor(),
                new GetTdmConfig_Response_TdmLinkedModeEnabledFieldDescriptor(),
                new GetTdmConfig_Response_SlaMessageUnitFieldDescriptor()
            };
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
                new GetTdmConfig_IDField_PortFieldDescriptor()
            };
		}

		/// <summary>
		/// Lists the same seven descriptors in the same order as GetAllFields, so a change to one
		/// list must be copied to the other.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
                new GetTdmConfig_IDField_PortFieldDescriptor(),
                new GetTdmConfig_Response_TimeBaseDivisiorFieldDescriptor(),
                new GetTdmConfig_Response_TdmLinkIntervalFieldDescriptor(),
                new GetTdmConfig_Response_ExtraIntervalFieldDescriptor(),
                new GetTdmConfig_Response_ExtraPeriodEnabledFieldDescriptor(),
                new GetTdmConfig_Response_TdmLinkedModeEnabledFieldDescriptor(),
                new GetTdmConfig_Response_SlaMessageUnitFieldDescriptor()
            };
		}

		/// <summary>
		/// Lists only the port ID field, the same as GetIDFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
                new GetTdmConfig_IDField_PortFieldDescriptor()
            };
		}
	}

}
