/*
 * Registers metadata for message 262: the request and response types, the ID, a name, display text
 * and the OltManagement category. Every field query returns a single descriptor for Link, which is
 * both the only payload field and the ID field. That descriptor reads and writes Link on either
 * message object.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DeleteMulticastLinkConfigurationLegacyDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Arguments are request type, response type, message ID, name, display name, description
        /// and category. The ID 262 matches the one returned by the request and response classes.
        /// </summary>
        public DeleteMulticastLinkConfigurationLegacyDescriptor()
            : base(typeof(DeleteMulticastLinkConfigurationLegacyRequest), typeof(DeleteMulticastLinkConfigurationLegacyResponse), 262, "DeleteMulticastLinkConfigurationLegacy", "Delete Multicast Link Configuration (Legacy)", "Delete multicast link", Categories.OltManagement)
        {
        }
        /// <summary>
        /// Empty arrays mean no converters are offered for this message, in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new DeleteMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor() };
        }
        /// <summary>
        /// Link is the ID field, the same value SendResult checks between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new DeleteMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new DeleteMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new DeleteMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor() };
        }

    }

    /// <summary>
    /// Generic over the value type and both message types, so one descriptor serves request and
    /// response alike.
    /// </summary>
    internal class DeleteMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, DeleteMulticastLinkConfigurationLegacyRequest, DeleteMulticastLinkConfigurationLegacyResponse>
    {
        public DeleteMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Target OLT link")
        {
        }
        public override Utilities.MacAddress GetValue(DeleteMulticastLinkConfigurationLegacyRequest parent) { return parent.Link; }
        /// <summary>
        /// Assigns through the Link property, so a null value throws ArgumentNullException.
        /// </summary>
        public override void SetValue(DeleteMulticastLinkConfigurationLegacyRequest parent, Utilities.MacAddress value) { parent.Link = value; }

        public override Utilities.MacAddress GetValue(DeleteMulticastLinkConfigurationLegacyResponse parent) { return parent.Link; }
        public override void SetValue(DeleteMulticastLinkConfigurationLegacyResponse parent, Utilities.MacAddress value) { parent.Link = value; }
    }
}
