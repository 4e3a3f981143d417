using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using SRM = Ixnedex.Host.Messages.Version1.SetAlarmSoakTimesRequest;
using URE = Ixnedex.Host.Messages.Version1.GetAlarmSoakTimesResponse;
using URM = Ixnedex.Host.Messages.Version1.GetAlarmSoakTimesRequest;
using SRE = Ixnedex.Host.Messages.Version1.SetAlarmSoakTimesResponse;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Ties the Get soak-times request and response types to their message ID, display names and
    /// the Alarms category, and lists their fields.
    /// </summary>
    internal class GetAlarmSoakTimesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The order is request type, response type, ID, internal name, display name, description
        /// and category.
        /// </summary>
        public GetAlarmSoakTimesDescriptor() : base(typeof(URM), 
                                                    typeof(URE), 
                                                    (ushort)Messages.GetAlarmSoakTimes, 
                                                    "GetAlarmSoakTimes", 
                                                    "Get Alarm Soak Times",
                                                    "Alarm soak times",
                                                    Categories.Alarms)
        {}

        // message converter collections
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // this is so the user can ask to send back a Response for this Request if they want to
            get
            {
                // Lets a received Get request be answered as a Set response; the converter is
                // listed under the SetAlarmSoakTimes message ID.
                return new IMessageConverter[] { new MessageConverter<URM,SRE>("Set Alarm Soak Times Response", (UInt16)Messages.SetAlarmSoakTimes, ToSetResponse) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // this is so the user can ask to send back a Request for this Response if they want to
            get
            {
                // Lets a received Get response be turned into a Set request that sends the same
                // values back.
                return new IMessageConverter[] { new MessageConverter<URE,SRM>("Set Alarm Soak Times Request", (UInt16)Messages.SetAlarmSoakTimes, ToSetRequest) };
            }
        }

        private static SRE ToSetResponse(URM source)
        {
            return source.ToSetResponse();
        }
        
        private static SRM ToSetRequest(URE source)
        {
            return source.ToSetRequest();
        }

        #region Field Descriptors
    
        //
        // Field descriptions
        //
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Every field, with the ID field first; this list should match the union of the
            // request and response lists.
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
            // AlarmId is the field that request and reply must agree on; SendResult checks this
            // same field.
            return new IFieldDescriptor[] 
                { 
                        new GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
                };
        }
    
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the ID field.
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

        #endregion
    }

    /// <summary>
    /// The ID field lives on both the request base and the response base, so it needs a getter and
    /// setter for each.
    /// </summary>
    internal class GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor : FieldDescriptor<Alarm, GetAlarmSoakTimesRequestBase, GetAlarmSoakTimesResponseBase>
    {
        public GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
            : base("AlarmId", "Alarm ID", "Alarm ID")
        {
        }
        /// <summary>
        /// Gets the value of the field from a request in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <returns>Value of the field</returns>
        public override Alarm GetValue(GetAlarmSoakTimesRequestBase parent)
        {
            return parent.AlarmId;
        }

        /// <summary>
        /// Sets the value of the field in a request in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <param name="value">Value to set it to</param>
        public override void SetValue(GetAlarmSoakTimesRequestBase parent, Alarm value)
        {
            parent.AlarmId = value;
        }

        /// <summary>
        /// Gets the value of the field from a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <returns>Value of the field</returns>
        public override Alarm GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.AlarmId;
        }

        /// <summary>
        /// Sets the value of the field in a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <param name="value">Value to set it to</param>
        public override void SetValue(GetAlarmSoakTimesResponseBase parent, Alarm value)
        {
            parent.AlarmId = value;
        }
    }

    /// <summary>
    /// This field appears in the response only.
    /// </summary>
    internal class GetAlarmSoakTimes_Response_ReportFieldDescriptor : FieldDescriptor<Boolean, GetAlarmSoakTimesResponseBase>
    {
        public GetAlarmSoakTimes_Response_ReportFieldDescriptor()
            : base("Report", "Report", "Report alarm")
        {
        }
        /// <summary>
        /// Gets the value of the field from a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <returns>Value of the field</returns>
        public override Boolean GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.Report;
        }

        /// <summary>
        /// Sets the value of the field in a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <param name="value">Value to set it to</param>
        public override void SetValue(GetAlarmSoakTimesResponseBase parent, Boolean value)
        {
            parent.Report = value;
        }
    }

    internal class GetAlarmSoakTimes_Response_SetSoakFieldDescriptor : FieldDescriptor<UInt16, GetAlarmSoakTimesResponseBase>
    {
        /// <summary>
        /// For example, a value of 50 means 5 seconds before the alarm is set.
        /// </summary>
        public GetAlarmSoakTimes_Response_SetSoakFieldDescriptor()
            : base("SetSoak", "Set Soak", "Soak time until set (100 ms increments)")
        {
        }
        /// <summary>
        /// Gets the value of the field from a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <returns>Value of the field</returns>
        public override UInt16 GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.SetSoak;
        }

        /// <summary>
        /// Sets the value of the field in a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <param name="value">Value to set it to</param>
        public override void SetValue(GetAlarmSoakTimesResponseBase parent, UInt16 value)
        {
            parent.SetSoak = value;
        }
    }

    internal class GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor : FieldDescriptor<UInt16, GetAlarmSoakTimesResponseBase>
    {
        /// <summary>
        /// For example, a value of 10 means 1 second before the alarm is cleared.
        /// </summary>
        public GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
            : base("ClearSoak", "Clear Soak", "Soak time until clear (100 ms increments)")
        {
        }
        /// <summary>
        /// Gets the value of the field from a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <returns>Value of the field</returns>
        public override UInt16 GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.ClearSoak;
        }

        /// <summary>
        /// Sets the value of the field in a response in a type-safe manner.
        /// </summary>
        /// <param name="parent">Parent object in which the field resides</param>
        /// <param name="value">Value to set it to</param>
        public override void SetValue(GetAlarmSoakTimesResponseBase parent, UInt16 value)
        {
            parent.ClearSoak = value;
        }
    }
 
}
