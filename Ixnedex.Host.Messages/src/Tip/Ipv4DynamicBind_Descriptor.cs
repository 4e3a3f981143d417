/*
 * Registers the Ipv4DynamicBind message with the message framework. The descriptor links message
 * ID 32798, which matches Ipv4DynamicBindMessage.MessageID, to that type and lists no converters.
 * Its single field descriptor reads and writes the message's Param structure. Each getter builds a
 * new array and new descriptor instances on every call.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Messages.Tip.Structures;

    /// <summary>
    /// Descriptor for the message
    /// </summary>
    internal class Ipv4DynamicBindDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Ipv4DynamicBindDescriptor()
            : base(null, typeof(Ipv4DynamicBindMessage), 32798, "Ipv4DynamicBind", "Ipv4 Dynamic Bind", "Sent whenever a dynamic IP/MAC binding has completed", Categories.Layer3)
        {
        }

        /// <summary>
        /// Gets the request converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No request converters are registered, so callers get an empty sequence, not
                // null.
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Gets the response converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Responses likewise have no converters.
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Gets all fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Param is the message's only field, so it is listed here and again as the only
            // response field.
            return new IFieldDescriptor[]
            {
                new Ipv4DynamicBind_Response_ParamFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets the response fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new Ipv4DynamicBind_Response_ParamFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Field descriptor for AutoIPv4BindParams field
    /// </summary>
    internal class Ipv4DynamicBind_Response_ParamFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams, Ipv4DynamicBindMessage>
    {
        public Ipv4DynamicBind_Response_ParamFieldDescriptor()
            : base("Param", "Param", "Binding parameters")
        {
        }

        public override Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams GetValue(Ipv4DynamicBindMessage parent)
        {
            return parent.Param;
        }

        /// <summary>
        /// The value goes through the Param property setter. A null value throws
        /// ArgumentNullException, and assigning the instance already held returns early with no
        /// change event.
        /// </summary>
        public override void SetValue(Ipv4DynamicBindMessage parent, Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams value)
        {
            parent.Param = value;
        }
    }
}
