/*
 * Registers the Set Optical Monitoring Control exchange, message 454, pairing its request and
 * response types and listing the fields each direction carries. The converters turn a Set request
 * into a Get response and a Set response into a Get request, both for message 453, through the
 * ToGetResponse and ToGetRequest helpers on those types. The request carries the full
 * configuration, while the response echoes only Target.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetOpticalMonitoringControlDescriptor : MessageDescriptor
	{
		public SetOpticalMonitoringControlDescriptor()
			: base(typeof(SetOpticalMonitoringControlRequest), typeof(SetOpticalMonitoringControlResponse), 454, "SetOpticalMonitoringControl", "Set Optical Monitoring Control", "Manage OLT optical power monitoring current control", Categories.OltLowLevel)
		{}
		/// <summary>
		/// Built anew on each access. The single converter wraps the private static ToGetResponse,
		/// which copies the Set request's Target, run mode, link MAC and strobes into a Get
		/// response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOpticalMonitoringControlRequest, GetOpticalMonitoringControlResponse>("Get Optical Monitoring Control Response", 453, new MessagePartConverter<SetOpticalMonitoringControlRequest, GetOpticalMonitoringControlResponse>(ToGetResponse)),
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOpticalMonitoringControlResponse, GetOpticalMonitoringControlRequest>("Get Optical Monitoring Control Request", 453, new MessagePartConverter<SetOpticalMonitoringControlResponse, GetOpticalMonitoringControlRequest>(ToGetRequest)),
				};
			}
		}
		private static GetOpticalMonitoringControlResponse ToGetResponse(SetOpticalMonitoringControlRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOpticalMonitoringControlRequest ToGetRequest(SetOpticalMonitoringControlResponse source)
		{
			return source.ToGetRequest();
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_NewRunModeFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_LinkMacFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_StartStrobeFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_EndStrobeFieldDescriptor(),
			};
		}
		/// <summary>
		/// Target is the only ID field. This matches SendResult, which throws
		/// IDFieldMismatchException when the response's Target differs from the request's.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_NewRunModeFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_LinkMacFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_StartStrobeFieldDescriptor(),
				new GetOpticalMonitoringControl_Response_EndStrobeFieldDescriptor(),
			};
		}
		/// <summary>
		/// The response lists only Target, in line with the response's Clone and ToGetRequest,
		/// which copy nothing else.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
			};
		}
	}
}
