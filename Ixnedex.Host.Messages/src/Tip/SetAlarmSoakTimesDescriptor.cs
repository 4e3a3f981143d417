/*
 * Registers message 61, which sets the soak times for one alarm, pairing SetAlarmSoakTimesRequest
 * and SetAlarmSoakTimesResponse with field descriptors borrowed from GetAlarmSoakTimes. Its
 * converters turn a set request into the matching get response, and a set response into the
 * matching get request, both for message 60.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;

	internal class SetAlarmSoakTimesDescriptor : MessageDescriptor
	{
		public SetAlarmSoakTimesDescriptor()
			: base(typeof(SetAlarmSoakTimesRequest), typeof(SetAlarmSoakTimesResponse), 61,
			"SetAlarmSoakTimes", "Set Alarm Soak Times",
			"Alarm soak times",
			Categories.Alarms)
		{
		}

		/// <summary>
		/// The request converter reuses the request's four values as a GetAlarmSoakTimesResponse,
		/// since the set request carries the same fields as the get response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetAlarmSoakTimesRequest, GetAlarmSoakTimesResponse>("Get Alarm Soak Times Response",
						60, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetAlarmSoakTimesResponse, GetAlarmSoakTimesRequest>("Get Alarm Soak Times Request",
						60, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// These static wrappers supply the delegates MessageConverter needs, while the field
		/// copying itself stays in the message classes.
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
			return new IFieldDescriptor[]
			{
				new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor(),
				new GetAlarmSoakTimes_Response_ReportFieldDescriptor(),
				new GetAlarmSoakTimes_Response_SetSoakFieldDescriptor(),
				new GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
			};
		}

		/// <summary>
		/// The request lists AlarmId, Report, SetSoak and ClearSoak, while the response lists only
		/// AlarmId, in line with the base class each message derives from.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
				, 
				new GetAlarmSoakTimes_Response_ReportFieldDescriptor()
				, 
				new GetAlarmSoakTimes_Response_SetSoakFieldDescriptor()
				, 
				new GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
			};
		}
	}
}
#pragma warning restore 1591
