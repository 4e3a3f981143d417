/*
 * Describes message 54 to the message framework by tying the request and response classes to a
 * numeric ID, display names, a category and the fields a generic tool can read or write. The
 * nested field descriptor reaches the PortToClear property on either message object, chosen by
 * runtime type, so one descriptor serves both directions. Port To Clear is the only field. It is
 * listed as an ID field as well as a request and response field, and it is the value the request's
 * SendResult compares between the two messages.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

        internal sealed class ClearOnuDynamicMacTableDescriptor : MessageDescriptor
        {
            /// <summary>
            /// Typed accessor for the PortLabel that both message classes carry under the same
            /// property name. It holds no state, so the fresh instance built in each Get*Fields
            /// call behaves like any other.
            /// </summary>
            private class PortToClearIDFieldDescriptor : FieldDescriptor<PortLabel> 
            { 
                public override string ShortName
                {
                    get
                    {
                        return "PortToClear";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Port To Clear";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "ONU port to clear learned entries from";
                    }
                }

                /// <summary>
                /// Tests the request type first, then the response type. Both classes are sealed,
                /// so IsAssignableFrom matches only those exact types here. Any other object, such
                /// as a GetOnuDynamicBridgingEntriesRequest, falls through to the
                /// ArgumentException.
                /// </summary>
                public override PortLabel GetValue(object parent)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(ClearOnuDynamicMacTableRequest).IsAssignableFrom(parent.GetType())))
                    {
                        return ((ClearOnuDynamicMacTableRequest)parent).PortToClear;
                    }

                    if ((parent != null) && (typeof(ClearOnuDynamicMacTableResponse).IsAssignableFrom(parent.GetType())))
                    {
                        return ((ClearOnuDynamicMacTableResponse)parent).PortToClear;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Mirrors GetValue. The PortToClear setters on both classes throw
                /// ArgumentNullException for a null value, so a null label is rejected there rather
                /// than here.
                /// </summary>
                public override void SetValue(object parent, PortLabel value)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(ClearOnuDynamicMacTableRequest).IsAssignableFrom(parent.GetType())))
                    {
                        ((ClearOnuDynamicMacTableRequest)parent).PortToClear = value;
                        return;
                    }

                    if ((parent != null) && (typeof(ClearOnuDynamicMacTableResponse).IsAssignableFrom(parent.GetType())))
                    {
                        ((ClearOnuDynamicMacTableResponse)parent).PortToClear = value;
                        return;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override Type RequestType
            {
                get
                {
                    return typeof(ClearOnuDynamicMacTableRequest);
                }
            }

            public override Type ResponseType
            {
                get
                {
                    return typeof(ClearOnuDynamicMacTableResponse);
                }
            }

            /// <summary>
            /// Must equal the IMessagePart.MessageID of ClearOnuDynamicMacTableRequest and
            /// ClearOnuDynamicMacTableResponse, which both return 54.
            /// </summary>
            public override ushort MessageID
            {
                get
                {
                    return 54;
                }
            }

            public override string ShortName
            {
                get
                {
                    return "ClearOnuDynamicMacTable";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Clear ONU Dynamic MAC Table";
                }
            }

            public override string Description
            {
                get
                {
                    return "Clear all dynamic bridging entries from ONU";
                }
            }

            public override ICategory Category { get { return Categories.Classification; } }

            /// <summary>
            /// Returns an empty array rather than null, so callers can enumerate the converters
            /// without a null check.
            /// </summary>
            public override IEnumerable<IMessageConverter> RequestConverters
            {
                get
                {
                    return new IMessageConverter[] { };
                }
            }

            public override IEnumerable<IMessageConverter> ResponseConverters
            {
                get
                {
                    return new IMessageConverter[] { };
                }
            }

            /// <summary>
            /// Each Get*Fields call builds new descriptor instances. The single Port To Clear field
            /// appears in all four lists because the message carries no other field.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                return new IFieldDescriptor[] {new PortToClearIDFieldDescriptor()};
            }

            public override IEnumerable<IFieldDescriptor> GetIDFields()
            {
                return new IFieldDescriptor[] {new PortToClearIDFieldDescriptor()};
            }

            public override IEnumerable<IFieldDescriptor> GetRequestFields()
            {
                return new IFieldDescriptor[] {new PortToClearIDFieldDescriptor()};
            }

            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                return new IFieldDescriptor[] {new PortToClearIDFieldDescriptor()};
            }

        }

    #endregion
}
