/*
 * Registers the unsolicited message 0x801C, which has no request type (null) and only an
 * Ipv6DynamicBindMessage type. The message carries a single AutoIPv6BindParams structure, exposed
 * through one field descriptor. Neither direction has converters.
 */
using System.Collections.Generic;

using System.Net.Sockets;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class Ipv6DynamicBindDescriptor : MessageDescriptor
    {
        public Ipv6DynamicBindDescriptor()
            : base(null, typeof(Ipv6DynamicBindMessage), 0x801C, "Ipv6DynamicBind", "IPv6 Dynamic Bind", "Sent whenever a dynamic IP/MAC binding has completed", Categories.Layer3) { }

        #region Overrides of MessageDescriptor

        /// <summary>
        /// Returns empty arrays rather than null, so callers can enumerate converters without a
        /// null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new Ipv6DynamicBind_Response_ParamFieldDescriptor()
                       };
        }

        /// <summary>
        /// The response fields match GetAllFields: just the Param structure.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                           new Ipv6DynamicBind_Response_ParamFieldDescriptor()
                       };
        }

        #endregion
    }

    /// <summary>
    /// Gives generic read and write access to the message's Param structure.
    /// </summary>
    class Ipv6DynamicBind_Response_ParamFieldDescriptor : FieldDescriptor<AutoIPv6BindParams, Ipv6DynamicBindMessage>
    {
        public Ipv6DynamicBind_Response_ParamFieldDescriptor()
            : base(
            "Param",
            "Param",
            "Binding parameters")
        { }

        #region Overrides of FieldDescriptor<AutoIPv6BindParams,Ipv6DynamicBindMessage>

        public override AutoIPv6BindParams GetValue(Ipv6DynamicBindMessage parent)
        {
            return parent.Param;
        }

        public override void SetValue(Ipv6DynamicBindMessage parent, AutoIPv6BindParams value)
        {
            parent.Param = value;
        }

        #endregion
    }
}
