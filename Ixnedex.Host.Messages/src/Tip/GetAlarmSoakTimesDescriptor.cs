/*
 * Describes message 0x3C, the alarm soak-time query, and links it to the matching set message
 * 0x3D. The request holds only the alarm ID, while the response holds the ID plus the report flag
 * and both soak times. The field lists reflect that split. Converters let a get request or
 * response be turned into the corresponding set-side message.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetAlarmSoakTimesDescriptor : MessageDescriptor
    {
        public GetAlarmSoakTimesDescriptor()
            : base(
                typeof (GetAlarmSoakTimesRequest), typeof (GetAlarmSoakTimesResponse),
                0x3C, "GetAlarmSoakTimes", "Get Alarm Soak Times", "Alarm soak times", Categories.Alarms
            )
        {
        }

        /// <summary>
        /// Turns a get request into a set response tagged 0x3D. The conversion itself is done by
        /// the request's own ToSetResponse method.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                               new MessageConverter<GetAlarmSoakTimesRequest, SetAlarmSoakTimesResponse>(
                                   "Set Alarm Soak Times Response", 0x3D, ToSetResponse
                               )
                           };
            }
        }

        /// <summary>
        /// The pairs cross over: a get response, which already carries all four values, is turned
        /// into a set request that can send them back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                               new MessageConverter<GetAlarmSoakTimesResponse, SetAlarmSoakTimesRequest>(
                                   "Set Alarm Soak Times Request", 0x3D, ToSetRequest
                               )
                           };
            }
        }

        /// <summary>
        /// Static wrappers give each converter a method group taking the concrete get type and
        /// returning the set type.
        /// </summary>
        private static SetAlarmSoakTimesResponse ToSetResponse(GetAlarmSoakTimesRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetAlarmSoakTimesRequest ToSetRequest(GetAlarmSoakTimesResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// The order is the ID field first, then Report, SetSoak and ClearSoak. GetResponseFields
        /// repeats this same list because the response carries every field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor(),
                           new GetAlarmSoakTimes_Response_ReportFieldDescriptor(),
                           new GetAlarmSoakTimes_Response_SetSoakFieldDescriptor(),
                           new GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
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
        /// Only AlarmId is listed because the request carries no other value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor(),
                           new GetAlarmSoakTimes_Response_ReportFieldDescriptor(),
                           new GetAlarmSoakTimes_Response_SetSoakFieldDescriptor(),
                           new GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
                       };
        }
    }
}
