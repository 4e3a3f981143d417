/*
 * Describes message 322 and its request and response types to the message framework, under the
 * Telbezo category. It supplies no converters, and it lists TargetOnu as the single field in every
 * field set, since neither message carries anything else. The nested field descriptor reads and
 * writes that address on either message object by testing its runtime type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary />
    /// <see cref="MessageDescriptor"/>
    internal sealed class TelbezoClearMulticastGroupsNIDescriptor : MessageDescriptor
    {
        /// <summary />
        public override Type RequestType
        {
            get { return typeof (TelbezoClearMulticastGroupsNIRequest); }
        }

        /// <summary />
        public override Type ResponseType
        {
            get { return typeof (TelbezoClearMulticastGroupsNIResponse); }
        }

        /// <summary />
        public override ushort MessageID
        {
            // The same number that the request and response classes return from
            // IMessagePart.MessageID.
            get { return 322; }
        }

        /// <summary />
        public override string ShortName
        {
            get { return "TelbezoClearMulticastGroupsNI"; }
        }

        /// <summary />
        public override string LongName
        {
            get { return "TELBEZO Clear Multicast Groups (NI)"; }
        }

        /// <summary />
        public override string Description
        {
            get { return "Clear all multicast groups from an ONU"; }
        }

        /// <summary />
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary />
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // An empty array rather than null, so callers can enumerate it without a check.
            get { return new IMessageConverter[]{}; }
        }

        /// <summary />
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // TargetOnu is the whole field set, so all four lists hold just this one descriptor.
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The address is also the ID field that the request's SendResult compares between
            // request and reply.
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary />
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Each call returns a new array and new descriptor instances; nothing is cached.
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary />
        /// <see cref="FieldDescriptor{MacAddress}"/>
        private class TargetOnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "TargetOnu"; }
            }

            public override string LongName
            {
                get { return "Target ONU"; }
            }

            public override string Description
            {
                get { return "Target ONU MAC address"; }
            }

            /// <summary>
            /// Handles only the two clear-groups message types; a null parent throws
            /// ArgumentNullException, and any other type throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (TelbezoClearMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoClearMulticastGroupsNIRequest)parent).TargetOnu;
                }
                if (parent != null && typeof (TelbezoClearMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoClearMulticastGroupsNIResponse)parent).TargetOnu;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores through the TargetOnu property, so a null value is rejected by that setter
            /// with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof (TelbezoClearMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoClearMulticastGroupsNIRequest)parent).TargetOnu = value;
                    return;
                }
                if (parent != null && typeof (TelbezoClearMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoClearMulticastGroupsNIResponse)parent).TargetOnu = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
