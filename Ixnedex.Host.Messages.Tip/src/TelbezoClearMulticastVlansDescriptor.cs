/*
 * Describes message 309 to the message framework. It names its request and response types, its
 * short name, long name and description, and puts it in the Telbezo category. No converters are
 * offered. TargetPort is the only field, and it appears in all four field lists, so it serves as
 * both the ID and the only data field. The nested field descriptor gets or sets TargetPort by
 * checking whether the given object is a TelbezoClearMulticastVlansRequest or a
 * TelbezoClearMulticastVlansResponse, and throws for anything else.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class TelbezoClearMulticastVlansDescriptor :
        MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof (TelbezoClearMulticastVlansRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof (TelbezoClearMulticastVlansResponse); }
        }
        public override UInt16 MessageID
        {
            // This is the message number the descriptor registers for the request and response
            // pair.
            get { return 309; }
        }
        public override string ShortName
        {
            get { return "TelbezoClearMulticastVlans"; }
        }
        public override string LongName
        {
            get { return "TELBEZO Clear Multicast VLANs"; }
        }
        public override string Description
        {
            get { return "Clear all multicast VLANs on a ONU port"; }
        }
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Empty arrays mean no converters are offered in either direction.
            get { return new IMessageConverter[] {}; }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// A new array and a new field descriptor are created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The ID list holds TargetPort alone, so the port label is what identifies one exchange of
        /// this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor()
            };
        }


        /// <summary>
        /// A single descriptor class handles both message types, because each exposes a TargetPort
        /// of the same type.
        /// </summary>
        private sealed class TargetPortIDFieldDescriptor :
            FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName
            {
                get { return "TargetPort"; }
            }
            public override string LongName
            {
                get { return "Target Port"; }
            }
            public override string Description
            {
                get { return "Target ONU port"; }
            }

            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    // A null parent fails with ArgumentNullException rather than falling through
                    // to the type tests.
                    throw new ArgumentNullException("parent");
                }

                // The request type is tested first; a response object then matches the second
                // test.
                if ((parent != null) && typeof (TelbezoClearMulticastVlansRequest).IsAssignableFrom
                    (parent.GetType()))
                {
                    return (
                        (TelbezoClearMulticastVlansRequest) parent).TargetPort;
                }
                if ((parent != null) && typeof (TelbezoClearMulticastVlansResponse).IsAssignableFrom
                    (parent.GetType()))
                {
                    return (
                        (TelbezoClearMulticastVlansResponse) parent).TargetPort;
                }
                // Any other object type gets an ArgumentException and no value.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            public override void SetValue(object parent,
                TelbezoOnuPortLabel value)
            {
                if (parent == null)
                {
                    // Null handling here is the same as in GetValue.
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof (TelbezoClearMulticastVlansRequest).IsAssignableFrom
                    (parent.GetType()))
                {
                    ((TelbezoClearMulticastVlansRequest) parent).TargetPort = value;
                    return;
                }
                if ((parent != null) && typeof (TelbezoClearMulticastVlansResponse).IsAssignableFrom
                    (parent.GetType()))
                {
                    ((TelbezoClearMulticastVlansResponse) parent).TargetPort = value;
                    return;
                }
                // Nothing is written when the parent type does not match either message class.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
    }
}
