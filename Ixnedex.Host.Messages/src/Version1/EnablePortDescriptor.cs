/*
 * Registers the metadata for message 0x18: its request and response types, its name, display name
 * and description, and the PortManagement category. It declares no converters in either direction.
 * PortToEnable is the single field in every field list, and
 * EnablePort_IDField_PortToEnableFieldDescriptor reads and writes that property on either the
 * request or the response.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    internal class EnablePortDescriptor : MessageDescriptor
    {
        public EnablePortDescriptor()
            : base(typeof(EnablePortRequest), typeof(EnablePortResponse),
                0x18, "EnablePort", "Enable Port", "Enable port", Categories.PortManagement) {
        }

        /// <summary>
        /// Both converter lists are empty arrays, so no conversions are offered for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Every list call builds a fresh array holding a fresh field descriptor instance.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new EnablePort_IDField_PortToEnableFieldDescriptor()
                 };
        }

        /// <summary>
        /// PortToEnable is the ID field, the same value that EnablePortRequest.SendResult compares
        /// between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new EnablePort_IDField_PortToEnableFieldDescriptor()
                 };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new EnablePort_IDField_PortToEnableFieldDescriptor()
                 };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new EnablePort_IDField_PortToEnableFieldDescriptor()
                 };
        }
    }

    /// <summary>
    /// Maps the PortToEnable property on both message types. SetValue goes through the property
    /// setter, so null throws ArgumentNullException and an equal value raises no change event.
    /// </summary>
    internal class EnablePort_IDField_PortToEnableFieldDescriptor : FieldDescriptor<PortLabel, EnablePortRequest, EnablePortResponse> {
        public EnablePort_IDField_PortToEnableFieldDescriptor()
            : base("PortToEnable", "Port To Enable", "Port to enable") {
        }

        public override PortLabel GetValue(EnablePortRequest parent) {
            return parent.PortToEnable;
        }

        public override void SetValue(EnablePortRequest parent, PortLabel value) {
            parent.PortToEnable = value;
        }

        public override PortLabel GetValue(EnablePortResponse parent) {
            return parent.PortToEnable;
        }

        public override void SetValue(EnablePortResponse parent, PortLabel value) {
            parent.PortToEnable = value;
        }
    }
}
