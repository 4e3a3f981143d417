/*
 * Registers message 646 with the message framework by pairing OpticalPowerSaveReportRequest and
 * OpticalPowerSaveReportResponse and exposing their fields through descriptor objects. The request
 * side has one field, the boolean Clear, and the response side has one list field, Onus, of
 * OpticalSleepReport entries. Each field descriptor reads or writes its property on a parent
 * message passed in, so callers can get and set fields by descriptor without knowing the concrete
 * message type.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OpticalPowerSaveReportDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// The ID 646 passed here is the same value both message classes return from
        /// IMessagePart.MessageID, so the three must be kept in step.
        /// </summary>
        public OpticalPowerSaveReportDescriptor()
            : base(typeof(OpticalPowerSaveReportRequest), typeof(OpticalPowerSaveReportResponse), 646, "OpticalPowerSaveReport", "Optical Power Save Report", "Used to retrieve a report about how much time ONU's are sleeping.", Categories.NetworkParams)
        {
        }

        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            // A new empty array is built on every read, so no request converters are listed.
            get { return new MessageFramework.IMessageConverter[]
            {
            }; }
        }

        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get { return new MessageFramework.IMessageConverter[]
            {
            }; }
        }

        /// <summary>
        /// Yields request fields before response fields, and builds fresh descriptor instances on
        /// each call rather than reusing those from GetRequestFields or GetResponseFields.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            yield return new OpticalPowerSaveReport_Request_ClearFieldDescriptor();
            yield return new OpticalPowerSaveReport_Response_OnusFieldDescriptor();
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            yield return new OpticalPowerSaveReport_Request_ClearFieldDescriptor();
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            yield return new OpticalPowerSaveReport_Response_OnusFieldDescriptor();
        }
    }

    /// <summary>
    /// Clear
    /// bool Whether or not
    /// </summary>
    internal class OpticalPowerSaveReport_Request_ClearFieldDescriptor : MessageFramework.FieldDescriptor<bool, OpticalPowerSaveReportRequest>
    {
        public OpticalPowerSaveReport_Request_ClearFieldDescriptor()
            : base("Clear", "Clear", "Whether or not")
        {
        }

        public override bool GetValue(OpticalPowerSaveReportRequest parent)
        {
            return parent.Clear;
        }

        public override void SetValue(OpticalPowerSaveReportRequest parent, bool value)
        {
            parent.Clear = value;
        }
    }

    /// <summary>
    /// Onus
    /// BoundedList[OpticalSleepReport] One entry for every ONU provisioned for optical power save
    /// </summary>
    internal class OpticalPowerSaveReport_Response_OnusFieldDescriptor : MessageFramework.FieldDescriptor<MessageFramework.BoundedList<Structures.OpticalSleepReport>, OpticalPowerSaveReportResponse>
    {
        public OpticalPowerSaveReport_Response_OnusFieldDescriptor()
            : base("Onus", "Onus", "One entry for every ONU provisioned for optical power save")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both int? arguments are left null and the last two arguments are null, so no
            // entry-count limits are given here.
            return new ListFieldInfo<Structures.OpticalSleepReport>(default(int?), default(int?), null, null);
        }

        public override MessageFramework.BoundedList<Structures.OpticalSleepReport> GetValue(OpticalPowerSaveReportResponse parent)
        {
            // Returns the response's own list, not a copy, so changes made through it show in the
            // message.
            return parent.Onus;
        }

        public override void SetValue(OpticalPowerSaveReportResponse parent, MessageFramework.BoundedList<Structures.OpticalSleepReport> value)
        {
            // Goes through the Onus setter, which throws on null or on a list whose MinimumEntries
            // or MaximumEntries differ from the current list.
            parent.Onus = value;
        }
    }

}
