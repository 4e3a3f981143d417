using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a descriptor of the AlarmReport message
    /// </summary>
    internal class AlarmReportDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmReportDescriptor" /> class.
        /// </summary>
        public AlarmReportDescriptor()
            : base(
                null,
                typeof (AlarmReportMessage),
                0x8001,
                "AlarmReport",
                "Alarm Report",
                "Alarm report from OLT",
                Categories.Alarms)
        {
        }

        /// <summary>
        /// Gets the request message converters.
        /// </summary>
        /// <returns>A list of request message converters</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Nothing converts into this message, so the list is empty.
            get
            {
                return new IMessageConverter[]
                           {

                           };
            }
        }

        /// <summary>
        /// Gets response message converters.
        /// </summary>
        /// <returns>A list of response message converters</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                           {

                           };
            }
        }

        /// <summary>
        /// Gets a list of all field descriptors used in the message
        /// </summary>
        /// <returns>A list of all field descriptors used in the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The field order matches the pack order: Entity, then Alarm.
            return new IFieldDescriptor[]
                       {

                           new AlarmReport_Response_EntityFieldDescriptor(),
                           new AlarmReport_Response_AlarmFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets the response message's fields
        /// </summary>
        /// <returns>A list of response field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // A response-only message, since its request type is null.
            return new IFieldDescriptor[]
                       {

                           new AlarmReport_Response_EntityFieldDescriptor(),
                           new AlarmReport_Response_AlarmFieldDescriptor(),
                       };
        }
    }
}
