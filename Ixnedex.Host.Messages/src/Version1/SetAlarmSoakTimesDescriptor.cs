/*
 * Registers message 61, Set Alarm Soak Times, in the Alarms category, with converters to the Get
 * pair, message 60. The request converter maps a Set request to a Get response, and the response
 * converter maps a Set response to a Get request, each through the source object's own method.
 * AlarmId is the only ID field and appears in every field list. The request and full lists add
 * Report, SetSoak and ClearSoak.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message Descriptor
	internal class SetAlarmSoakTimesDescriptor : MessageDescriptor
	{
		public SetAlarmSoakTimesDescriptor() 
			: base(typeof(SetAlarmSoakTimesRequest), typeof(SetAlarmSoakTimesResponse), 61u, "SetAlarmSoakTimes", "Set Alarm Soak Times", @"Alarm soak times", Categories.Alarms)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{ 
				get
				{
					return new IMessageConverter[] {
						new MessageConverter<SetAlarmSoakTimesRequest, GetAlarmSoakTimesResponse>(@"Get Alarm Soak Times Response", 60u, ToGetResponse)
					};
				} 
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{ 
				get
				{
					return new IMessageConverter[] {
						new MessageConverter<SetAlarmSoakTimesResponse, GetAlarmSoakTimesRequest>(@"Get Alarm Soak Times Request", 60u, ToGetRequest)
					};
				} 
		}
		/// <summary>
		/// Static adapters passed to MessageConverter; they only forward to the source object's own
		/// conversion method.
		/// </summary>
		private static GetAlarmSoakTimesResponse ToGetResponse(SetAlarmSoakTimesRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetAlarmSoakTimesRequest ToGetRequest(SetAlarmSoakTimesResponse source)
		{
			return source.ToGetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
					new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor(),
					new GetAlarmSoakTimes_Response_ReportFieldDescriptor(),
					new GetAlarmSoakTimes_Response_SetSoakFieldDescriptor(),
					new GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
					new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
					new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor(),
					new GetAlarmSoakTimes_Response_ReportFieldDescriptor(),
					new GetAlarmSoakTimes_Response_SetSoakFieldDescriptor(),
					new GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
			};
		}
		/// <summary>
		/// Lists only AlarmId, the same descriptor that GetIDFields returns.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
					new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
			};
		}
	}
	#endregion
}
