/*
 * Describes the notification message with ID 0x801F to the message framework. The descriptor binds
 * the ID to Ipv4DynamicUnbindMessage with its names and category, offers no request or response
 * converters, and exposes a single field, Param. Param is reached through a field descriptor that
 * reads and writes the message's Param property. The same one-field list is returned both as the
 * full field set and as the response field set, matching the message class's IMessageResponse
 * role.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    internal class Ipv4DynamicUnbindDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x801F here must stay equal to the MessageID that Ipv4DynamicUnbindMessage
        /// reports, or the two would describe different messages.
        /// </summary>
        public Ipv4DynamicUnbindDescriptor()
            : base(null, typeof (Ipv4DynamicUnbindMessage), 0x801F, "Ipv4DynamicUnbind", "IPv4 Dynamic Unbind", "Sent whenever a dynamic IP/MAC binding has removed from the OLT", Categories.Layer3)
        {
        } // ctor


        /// <summary>
        /// Returns a fresh empty array rather than null, so callers can enumerate the result
        /// without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        } // RequestConverters


        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        } // ResponseConverters


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new Ipv4DynamicUnbind_Response_ParamFieldDescriptor(),
            };
        } // GetAllFields()

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new Ipv4DynamicUnbind_Response_ParamFieldDescriptor(),
            };
        } // GetResponseFields()

    } // class Ipv4DynamicUnbindDescriptor



    /// <summary>
    /// Writing through this descriptor uses the message's Param setter, which throws
    /// ArgumentNullException on null and raises PropertyChanged only when the new value differs.
    /// </summary>
    internal class Ipv4DynamicUnbind_Response_ParamFieldDescriptor : FieldDescriptor<AutoIPv4BindParams, Ipv4DynamicUnbindMessage>
    {
        public Ipv4DynamicUnbind_Response_ParamFieldDescriptor()
            : base("Param", "Param", "Binding parameters")
        {
        } // ctor


        public override AutoIPv4BindParams GetValue(Ipv4DynamicUnbindMessage parent)
        {
            return parent.Param;
        } // GetValue()


        public override void SetValue(Ipv4DynamicUnbindMessage parent, AutoIPv4BindParams value)
        {
            parent.Param = value;
        } // SetValue()

    } // class Ipv4DynamicUnbind_Response_ParamFieldDescriptor
} // namespace
