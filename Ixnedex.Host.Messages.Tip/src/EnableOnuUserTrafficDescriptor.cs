/*
 * Describes the enable-user-traffic exchange to the message framework as metadata: request and
 * response types, message ID 0x0092, names, category and field lists. Its one field descriptor
 * reads and writes OnuMac on either message type. That same descriptor is the only ID, request and
 * response field, and no converters to other messages are offered.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Utilities;

    /// <summary>
    /// Allow user traffic for an ONU
    /// </summary>
    [Serializable]
    internal sealed class EnableOnuUserTrafficDescriptor : MessageFramework.MessageDescriptor
    {

        /// <summary>
        /// ONU MAC
        /// </summary>
        private class OnuMacIDFieldDescriptor : MessageFramework.FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "OnuMac"; }
            }

            public override string LongName
            {
                get { return "ONU MAC"; }
            }

            public override string Description
            {
                get { return "ONU to affect"; }
            }

            /// <summary>
            /// Dispatches on the runtime type of parent. A request or a response yields its OnuMac,
            /// anything else throws ArgumentException, and a null parent throws
            /// ArgumentNullException first.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(EnableOnuUserTrafficRequest).IsAssignableFrom(parent.GetType()))
                                return((EnableOnuUserTrafficRequest)parent).OnuMac;
                if((parent != null) && typeof(EnableOnuUserTrafficResponse).IsAssignableFrom(parent.GetType()))
                                return((EnableOnuUserTrafficResponse)parent).OnuMac;
                        throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value is not caught here; it reaches the OnuMac setter, which throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(EnableOnuUserTrafficRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((EnableOnuUserTrafficRequest)parent).OnuMac = value;
                                return;
                }
                if((parent != null) && typeof(EnableOnuUserTrafficResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((EnableOnuUserTrafficResponse)parent).OnuMac = value;
                                return;
                }
                        throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// RequestType and ResponseType name the two classes that the field descriptor's GetValue
        /// and SetValue accept.
        /// </summary>
        public override Type RequestType { get { return typeof(EnableOnuUserTrafficRequest); } }

        public override Type ResponseType { get { return typeof(EnableOnuUserTrafficResponse); } }

        /// <summary>
        /// Must equal the MessageID that both EnableOnuUserTrafficRequest and
        /// EnableOnuUserTrafficResponse report, 0x0092.
        /// </summary>
        public override ushort MessageID { get { return 0x0092; } }

        public override string ShortName { get { return "EnableOnuUserTraffic"; } }

        public override string LongName { get { return "Enable ONU User Traffic"; } }

        public override string Description { get { return "Allow user traffic for an ONU"; } }

        public override MessageFramework.ICategory Category { get { return Categories.OnuManagement; } }

        /// <summary>
        /// Both lists are empty, so this message declares no conversions to other message types for
        /// either requests or responses.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters { get { return new MessageFramework.IMessageConverter[] { }; } }

        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters { get { return new MessageFramework.IMessageConverter[] { }; } }


        /// <summary>
        /// Each of the four field lists builds a new array holding a new descriptor instance on
        /// every call.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The MAC is the ID field, the value that SendResult requires the reply to echo unchanged.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries the same single MAC field as the request.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuMacIDFieldDescriptor()
            };
        }
    }
}
