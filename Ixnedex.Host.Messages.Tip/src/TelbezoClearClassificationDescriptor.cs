/*
 * Describes message 310 to the message framework: its request and response types, its names and
 * description, and its Telbezo category. It declares no request or response converters. Its single
 * field is TargetPort, which is listed as a general, ID, request and response field. A private
 * field descriptor reads and writes TargetPort on either message type by testing the runtime type
 * of the object it is given. An object of any other type, or null, causes an exception, so callers
 * must pass the message object itself.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class TelbezoClearClassificationDescriptor :
        MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof (TelbezoClearClassificationRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof (TelbezoClearClassificationResponse); }
        }
        public override UInt16 MessageID
        {
            // Must agree with the MessageID of TelbezoClearClassificationRequest and
            // TelbezoClearClassificationResponse.
            get { return 310; }
        }
        public override string ShortName
        {
            get { return "TelbezoClearClassification"; }
        }
        public override string LongName
        {
            get { return "TELBEZO Clear Classification"; }
        }
        public override string Description
        {
            get { return "Clear ONU classification"; }
        }
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // An empty array means the framework finds no conversions to or from other message
            // types for this message.
            get { return new IMessageConverter[] {}; }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Each call builds a new array and a new field descriptor instance, so callers never share
        /// these objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetPort is the only ID field, which matches the single port comparison in the
        /// request's SendResult.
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
        /// One descriptor class serves both the request and the response, because both expose a
        /// TargetPort property of the same type.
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
                // A null parent throws at once with the parameter name, before any type test runs.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Both message classes are sealed, so in practice this test matches only an exact
                // request instance.
                if ((parent != null) && typeof (TelbezoClearClassificationRequest).IsAssignableFrom
                    (parent.GetType()))
                {
                    return (
                        (TelbezoClearClassificationRequest) parent).TargetPort;
                }
                if ((parent != null) && typeof (TelbezoClearClassificationResponse).IsAssignableFrom
                    (parent.GetType()))
                {
                    return (
                        (TelbezoClearClassificationResponse) parent).TargetPort;
                }
                // This is reached for any object that is neither the request type nor the response
                // type.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            public override void SetValue(object parent,
                TelbezoOnuPortLabel value)
            {
                // SetValue applies the same null rule and type dispatch as GetValue.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof (TelbezoClearClassificationRequest).IsAssignableFrom
                    (parent.GetType()))
                {
                    ((TelbezoClearClassificationRequest) parent).TargetPort = value;
                    return;
                }
                if ((parent != null) && typeof (TelbezoClearClassificationResponse).IsAssignableFrom
                    (parent.GetType()))
                {
                    ((TelbezoClearClassificationResponse) parent).TargetPort = value;
                    return;
                }
                // The value is not written when the type does not match.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
    }
}
