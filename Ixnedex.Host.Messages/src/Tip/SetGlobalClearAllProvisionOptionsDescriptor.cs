/*
 * Registers message 693 with its request and response types, names and the LinkState category, and
 * declares no converters. It describes the request's single Options field with range 0 to 7 and
 * default 0. Reads and writes of that field go straight through the request's Options property.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetGlobalClearAllProvisionOptionsDescriptor : MessageDescriptor
    {
        public SetGlobalClearAllProvisionOptionsDescriptor()
            : base(
                typeof(SetGlobalClearAllProvisionOptionsRequest),
                typeof(SetGlobalClearAllProvisionOptionsResponse),
                (ushort)693,
                "SetGlobalClearAllProvisionOptions",
                "Set Global Clear All Provision Options",
                "",
                Categories.LinkState)
        {}

        /// <summary>
        ///   Gets the converters needed in reference to the request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Empty, so no other message type is offered as a conversion of this request; the
                // response list below is empty as well.
                return new IMessageConverter[]
                {
				};
            }
        }

        /// <summary>
        ///   Gets the converters needed in reference to the response.
        /// </summary>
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
        /// Each call builds new descriptor instances; the single Options field is both the full
        /// field set and the request field set, because the response has no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
			{
				new SetGlobalClearAllProvisionOptions_Request_OptionsFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
			{
				new SetGlobalClearAllProvisionOptions_Request_OptionsFieldDescriptor()
			};
        }
    }

    internal class SetGlobalClearAllProvisionOptions_Request_OptionsFieldDescriptor : FieldDescriptor<uint, SetGlobalClearAllProvisionOptionsRequest>
    {
        public SetGlobalClearAllProvisionOptions_Request_OptionsFieldDescriptor() : base("Options", "Options", "") {}
        public override bool HasMinimumValue { get { return true; } }
        public override uint MinimumValue { get { return 0x0; } }
        public override bool HasMaximumValue { get { return true; } }
        /// <summary>
        /// The 0 to 7 range matches the checks in the request's Options setter; 7 is 1 + 2 + 4, the
        /// sum of the three option values documented there.
        /// </summary>
        public override uint MaximumValue { get { return 0x7; } }
        public override bool HasDefaultValue { get { return true; } }
        public override uint DefaultValue { get { uint def = 0x0; return def; } }
        public override uint GetValue(SetGlobalClearAllProvisionOptionsRequest parent) { return parent.Options; }
        public override void SetValue(SetGlobalClearAllProvisionOptionsRequest parent, uint value) { parent.Options = value; }
    }
}
