/*
 * Registers message 0x12, whose description says it deregisters a link so that it can reregister.
 * It sits under the OnuManagement category, with ForceLinkRediscoveryRequest and
 * ForceLinkRediscoveryResponse as its types. No converters are declared. The MacAddress Link is
 * the one field in every list, read and written on either message by
 * ForceLinkRediscovery_IDField_LinkFieldDescriptor.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ForceLinkRediscoveryDescriptor : MessageDescriptor
    {
        public ForceLinkRediscoveryDescriptor()
            : base(typeof(ForceLinkRediscoveryRequest), typeof(ForceLinkRediscoveryResponse),
                0x12, "ForceLinkRediscovery", "Force Link Rediscovery", "Deregister link and allow it to reregister", Categories.OnuManagement) {
        }

        /// <summary>
        /// Both converter lists are empty, so nothing converts this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Each call returns a new array holding a new Link descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new ForceLinkRediscovery_IDField_LinkFieldDescriptor()
                 };
        }

        /// <summary>
        /// Link is the ID field that ForceLinkRediscoveryRequest.SendResult compares between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new ForceLinkRediscovery_IDField_LinkFieldDescriptor()
                 };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new ForceLinkRediscovery_IDField_LinkFieldDescriptor()
                 };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new ForceLinkRediscovery_IDField_LinkFieldDescriptor()
                 };
        }
    }

    /// <summary>
    /// Getters and setters go straight to the Link property, so setting null throws
    /// ArgumentNullException and an equal value raises no change event.
    /// </summary>
    internal class ForceLinkRediscovery_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, ForceLinkRediscoveryRequest, ForceLinkRediscoveryResponse> {
        public ForceLinkRediscovery_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to deregister") {
        }

        public override Utilities.MacAddress GetValue(ForceLinkRediscoveryRequest parent) {
            return parent.Link;
        }

        public override void SetValue(ForceLinkRediscoveryRequest parent, Utilities.MacAddress value) {
            parent.Link = value;
        }

        public override Utilities.MacAddress GetValue(ForceLinkRediscoveryResponse parent) {
            return parent.Link;
        }

        public override void SetValue(ForceLinkRediscoveryResponse parent, Utilities.MacAddress value) {
            parent.Link = value;
        }
    }
}
