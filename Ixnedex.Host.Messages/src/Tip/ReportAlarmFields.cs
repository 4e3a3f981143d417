/*
 * Registers message 32794, ReportAlarm, which has no request type. Its response,
 * ReportAlarmMessage, carries two fields: Entity, a TaggedLabelBase, and Alarm, an AlarmInfoBase.
 * Both field lists name Entity before Alarm, and each field descriptor only gets or sets its
 * property on a ReportAlarmMessage passed in.
 */
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ReportAlarmDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// The null first argument gives no request type, and the message is filed under
        /// Categories.Alarms with ID 32794.
        /// </summary>
        public ReportAlarmDescriptor()
            : base(null, typeof(ReportAlarmMessage), 32794, "ReportAlarm", "Report Alarm", "Alarm report from OLT", Categories.Alarms)
        {
        }

        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            // A new empty array is built on every read, and the response converters below follow
            // the same pattern.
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
        /// Builds new descriptor instances on each call, in the order Entity then Alarm, and
        /// GetResponseFields repeats that order.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            yield return new ReportAlarm_Response_EntityFieldDescriptor();
            yield return new ReportAlarm_Response_AlarmFieldDescriptor();
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            yield return new ReportAlarm_Response_EntityFieldDescriptor();
            yield return new ReportAlarm_Response_AlarmFieldDescriptor();
        }
    }

    /// <summary>
    /// Entity
    /// TaggedLabelBase Who the alarm was reported against
    /// </summary>
    internal class ReportAlarm_Response_EntityFieldDescriptor : MessageFramework.FieldDescriptor<Structures.TaggedLabelBase, ReportAlarmMessage>
    {
        public ReportAlarm_Response_EntityFieldDescriptor()
            : base("Entity", "Entity", "Who the alarm was reported against")
        {
        }

        public override Structures.TaggedLabelBase GetValue(ReportAlarmMessage parent)
        {
            // Returns the message's Entity as a TaggedLabelBase, whatever concrete type it holds.
            return parent.Entity;
        }

        public override void SetValue(ReportAlarmMessage parent, Structures.TaggedLabelBase value)
        {
            // Assigns the value through ReportAlarmMessage.Entity, so any checks are those made by
            // that setter.
            parent.Entity = value;
        }
    }

    /// <summary>
    /// Alarm
    /// AlarmInfoBase Who the alarm was reported against
    /// </summary>
    internal class ReportAlarm_Response_AlarmFieldDescriptor : MessageFramework.FieldDescriptor<Structures.AlarmInfoBase, ReportAlarmMessage>
    {
        public ReportAlarm_Response_AlarmFieldDescriptor()
            : base("Alarm", "Alarm", "Who the alarm was reported against")
        {
        }

        public override Structures.AlarmInfoBase GetValue(ReportAlarmMessage parent)
        {
            return parent.Alarm;
        }

        public override void SetValue(ReportAlarmMessage parent, Structures.AlarmInfoBase value)
        {
            // Assigns through ReportAlarmMessage.Alarm in the same way as the Entity descriptor.
            parent.Alarm = value;
        }
    }
}
