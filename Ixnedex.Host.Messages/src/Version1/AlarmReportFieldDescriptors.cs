using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Field descriptor for the AlarmReport Entity field
    /// </summary>
    internal class AlarmReport_Response_EntityFieldDescriptor : FieldDescriptor<TaggedLabelBase, AlarmReportMessage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmReport_Response_EntityFieldDescriptor" /> class.
        /// </summary>
        public AlarmReport_Response_EntityFieldDescriptor()
            : base("Entity", "Entity", "Who the alarm was reported against")
        {
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        public override TaggedLabelBase GetValue(AlarmReportMessage parent)
        {
            // Never null, because the message setter rejects null.
            return parent.Entity;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(AlarmReportMessage parent, TaggedLabelBase value)
        {
            // Null makes the message setter throw.
            parent.Entity = value;
        }
    }

    /// <summary>
    /// Field descriptor for the AlarmReport Alarm field
    /// </summary>
    internal class AlarmReport_Response_AlarmFieldDescriptor : FieldDescriptor<AlarmInfoBase, AlarmReportMessage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmReport_Response_AlarmFieldDescriptor" /> class.
        /// </summary>
        public AlarmReport_Response_AlarmFieldDescriptor()
            : base("Alarm", "Alarm", "Who the alarm was reported against")
        {
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        public override AlarmInfoBase GetValue(AlarmReportMessage parent)
        {
            // The returned object is the live alarm held by the message.
            return parent.Alarm;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(AlarmReportMessage parent, AlarmInfoBase value)
        {
            // Null makes the message setter throw.
            parent.Alarm = value;
        }
    }
}
