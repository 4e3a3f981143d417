/*
 * Registers message 452 with the framework, naming its request and response types, and maps a set
 * request or set response to the matching message-451 get response or get request by delegating to
 * their own conversion methods. The field lists mark Target as the identifying field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip 
{
	/// <summary>
	/// Descriptor describing a Select the OLT port for optical power monitoring.
	/// This request sets the OLT port and its required sampling period for monitoring. Optical power value can then be retrieved via another message.
	/// </summary>
	class SetOpticalMonitoringConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 452 passed here matches the MessageID that both message classes return.
		/// </summary>
		public SetOpticalMonitoringConfigurationDescriptor() : base(
			typeof(SetOpticalMonitoringConfigurationRequest),
			typeof(SetOpticalMonitoringConfigurationResponse),
			(ushort)452,
			"SetOpticalMonitoringConfiguration",
			"Set Optical Monitoring Configuration",
			"Manage OLT optical power monitoring configuration",
			Categories.OltLowLevel
		)
		{
		}
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A set request already holds Target and Param, so it can stand in as a 451 get
				// response.
				yield return new MessageConverter<SetOpticalMonitoringConfigurationRequest, GetOpticalMonitoringConfigurationResponse>("Get Optical Monitoring Configuration Response", 451, ToGetResponse);
			}
		}
		private static GetOpticalMonitoringConfigurationResponse ToGetResponse(SetOpticalMonitoringConfigurationRequest source)
		{
			return source.ToGetResponse();
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The set response carries only Target, which is all the 451 get request needs.
				yield return new MessageConverter<SetOpticalMonitoringConfigurationResponse, GetOpticalMonitoringConfigurationRequest>("Get Optical Monitoring Configuration Request", 451, ToGetRequest);
			}
		}
		private static GetOpticalMonitoringConfigurationRequest ToGetRequest(SetOpticalMonitoringConfigurationResponse source)
		{
			return source.ToGetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor();
			yield return new GetOpticalMonitoringConfiguration_Response_ParamFieldDescriptor();
		}
		
		/// <summary>
		/// Target is the sole ID field, and SendResult throws if a successful response echoes a
		/// different Target.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor();
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor();
			yield return new GetOpticalMonitoringConfiguration_Response_ParamFieldDescriptor();
		}
		
		/// <summary>
		/// Only Target is listed, matching a response that packs Target alone.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new GetOpticalMonitoringConfiguration_IDField_TargetFieldDescriptor();
		}
	}
}
