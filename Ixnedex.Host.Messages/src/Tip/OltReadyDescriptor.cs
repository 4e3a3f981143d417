/*
 * Describes the OltReady message to the message framework. It ties message ID 0x8000 to
 * OltReadyMessage, supplies no request or response converters, and exposes the single Info field
 * through a field descriptor that reads and writes OltReadyMessage.Info directly.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OltReadyDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x8000 passed here matches the value OltReadyMessage reports as its
        /// IMessagePart.MessageID; the first base argument is null.
        /// </summary>
        public OltReadyDescriptor()
            : base(null, typeof(OltReadyMessage), 0x8000, "OltReady", "OLT Ready", "Sent by the OLT when it is ready", Categories.OltManagement)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        /// <summary>
        /// Each call builds new descriptor instances. The full field list and the response field
        /// list below both contain only the Info field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OltReady_Response_InfoFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OltReady_Response_InfoFieldDescriptor(),
            };
        }
    }

    internal class OltReady_Response_InfoFieldDescriptor : FieldDescriptor<OltInfo, OltReadyMessage>
    {
        public OltReady_Response_InfoFieldDescriptor() : base("Info", "Info", "") { }

        public override OltInfo GetValue(OltReadyMessage parent)
        {
            return parent.Info;
        }

        public override void SetValue(OltReadyMessage parent, OltInfo value)
        {
            // Writes through the Info property, so a null value throws and an unchanged value
            // raises no notification.
            parent.Info = value;
        }
    }
}
