/*
 * Registers message 32807, ProtectionSwitchLinkStandby, which has no request type. Its response
 * type, ProtectionSwitchLinkStandbyMessage, carries a single MAC address field. The descriptor
 * lists that field both as its only field and as its only response field, and the field descriptor
 * reads and writes LinkMac on a message instance passed in.
 */
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    internal class ProtectionSwitchLinkStandbyDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Passing null as the first type argument leaves this message with only a response side,
        /// typed ProtectionSwitchLinkStandbyMessage.
        /// </summary>
        public ProtectionSwitchLinkStandbyDescriptor()
            : base(null, typeof(ProtectionSwitchLinkStandbyMessage), 32807, "ProtectionSwitchLinkStandby", "Protection Switch Link Standby", "Sent when a link enters the protection switching 'standby' state", Categories.ProtectionSwitching)
        {
        }

        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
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

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            // Builds a new descriptor on each call, and GetResponseFields yields the same single
            // field.
            yield return new ProtectionSwitchLinkStandby_Response_LinkMacFieldDescriptor();
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            yield return new ProtectionSwitchLinkStandby_Response_LinkMacFieldDescriptor();
        }
    }

    /// <summary>
    /// LinkMac
    /// MacAddress Logical link in question
    /// </summary>
    internal class ProtectionSwitchLinkStandby_Response_LinkMacFieldDescriptor : MessageFramework.FieldDescriptor<Utilities.MacAddress, ProtectionSwitchLinkStandbyMessage>
    {
        public ProtectionSwitchLinkStandby_Response_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "Logical link in question")
        {
        }

        public override Utilities.MacAddress GetValue(ProtectionSwitchLinkStandbyMessage parent)
        {
            // Returns the message's own MacAddress object rather than a copy.
            return parent.LinkMac;
        }

        public override void SetValue(ProtectionSwitchLinkStandbyMessage parent, Utilities.MacAddress value)
        {
            // Routes through the LinkMac setter, which throws ArgumentNullException for null and
            // raises nothing for an equal value.
            parent.LinkMac = value;
        }
    }
}
