/*
 * Describes message 53 to the message framework, linking GetOnuDynamicBridgingEntriesRequest and
 * GetOnuDynamicBridgingEntriesResponse to a numeric ID, names, a category and three field
 * descriptors. Port is the ID field and the only request field, and it is readable and writable on
 * both message objects. DynamicMacsCount and DynamicMacs are accepted only on the response. Each
 * nested descriptor picks its target by runtime type and throws ArgumentException for any other
 * object. A caller that reads every entry of GetAllFields from a request therefore gets an
 * exception from the two response-only fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

        internal sealed class GetOnuDynamicBridgingEntriesDescriptor : MessageDescriptor
        {
            /// <summary>
            /// Follows the same pattern as the port descriptor of message 54: it tests the request
            /// type first, then the response, and throws for null or any other object.
            /// </summary>
            private class PortIDFieldDescriptor : FieldDescriptor<PortLabel> 
            { 
                public override string ShortName
                {
                    get
                    {
                        return "Port";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Port";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Port to get entries for";
                    }
                }

                /// <summary>
                /// A request yields its Port and a response yields its own Port. Anything else,
                /// including a message with another ID, ends in ArgumentException.
                /// </summary>
                public override PortLabel GetValue(object parent)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesRequest).IsAssignableFrom(parent.GetType())))
                    {
                        return ((GetOnuDynamicBridgingEntriesRequest)parent).Port;
                    }

                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType())))
                    {
                        return ((GetOnuDynamicBridgingEntriesResponse)parent).Port;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Assigns through the target's Port property, so any validation in that setter
                /// applies to value.
                /// </summary>
                public override void SetValue(object parent, PortLabel value)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesRequest).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetOnuDynamicBridgingEntriesRequest)parent).Port = value;
                        return;
                    }

                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetOnuDynamicBridgingEntriesResponse)parent).Port = value;
                        return;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Exposes the response's DynamicMacsCount. Only the response type is accepted.
            /// </summary>
            private class DynamicMacsCountResponseFieldDescriptor : FieldDescriptor<ushort> 
            { 
                public override string ShortName
                {
                    get
                    {
                        return "DynamicMacsCount";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Dynamic Macs Count";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Number of elements in Dynamic Macs";
                    }
                }

                /// <summary>
                /// Reports the field as not settable. Unlike the other two descriptors here, this
                /// one overrides only GetValue.
                /// </summary>
                public override bool CanSetValue { get { return false; } }

                /// <summary>
                /// A request object is rejected with ArgumentException rather than answered with
                /// zero.
                /// </summary>
                public override ushort GetValue(object parent)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType())))
                    {
                        return ((GetOnuDynamicBridgingEntriesResponse)parent).DynamicMacsCount;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Describes the response's whole list of MAC addresses. GetListInfo supplies
            /// element-level information, while GetValue and SetValue work on the BoundedList
            /// object itself.
            /// </summary>
            private class DynamicMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>> 
            { 
                public override string ShortName
                {
                    get
                    {
                        return "DynamicMacs";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Dynamic Macs";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Dynamic bridging entries for link";
                    }
                }

                /// <summary>
                /// Builds a new ListFieldInfo on each call, passing a fresh instance of this same
                /// descriptor and null for the other three arguments.
                /// </summary>
                public override IListFieldInfo GetListInfo()
                {
                    return new ListFieldInfo<MacAddress>(null, null, new DynamicMacsResponseFieldDescriptor(), null);
                }

                public override BoundedList<MacAddress> GetValue(object parent)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType())))
                    {
                        return ((GetOnuDynamicBridgingEntriesResponse)parent).DynamicMacs;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Replaces the response's list with the value given. Only the response type is
                /// accepted.
                /// </summary>
                public override void SetValue(object parent, BoundedList<MacAddress> value)
                {
                    if (parent == null) { throw new ArgumentNullException("parent"); }
                    if ((parent != null) && (typeof(GetOnuDynamicBridgingEntriesResponse).IsAssignableFrom(parent.GetType())))
                    {
                        ((GetOnuDynamicBridgingEntriesResponse)parent).DynamicMacs = value;
                        return;
                    }

                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override Type RequestType
            {
                get
                {
                    return typeof(GetOnuDynamicBridgingEntriesRequest);
                }
            }

            public override Type ResponseType
            {
                get
                {
                    return typeof(GetOnuDynamicBridgingEntriesResponse);
                }
            }

            /// <summary>
            /// RequestType and ResponseType pair the request and response classes with this ID.
            /// </summary>
            public override ushort MessageID
            {
                get
                {
                    return 53;
                }
            }

            public override string ShortName
            {
                get
                {
                    return "GetOnuDynamicBridgingEntries";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Get ONU Dynamic Bridging Entries";
                }
            }

            public override string Description
            {
                get
                {
                    return "Get ONU dynamic bridging entries";
                }
            }

            /// <summary>
            /// Uses the same Classification category as message 54.
            /// </summary>
            public override ICategory Category { get { return Categories.Classification; } }

            /// <summary>
            /// Returns empty arrays rather than null, so callers can enumerate the converters
            /// without a check.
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
            /// Lists Port, then the count, then the list. GetResponseFields returns the same three
            /// in the same order.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                return new IFieldDescriptor[] {new PortIDFieldDescriptor(), new DynamicMacsCountResponseFieldDescriptor(), new DynamicMacsResponseFieldDescriptor()};
            }

            /// <summary>
            /// Port alone is the ID field, and it is also the only request field. The response adds
            /// the count and the list.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetIDFields()
            {
                return new IFieldDescriptor[] {new PortIDFieldDescriptor()};
            }

            public override IEnumerable<IFieldDescriptor> GetRequestFields()
            {
                return new IFieldDescriptor[] {new PortIDFieldDescriptor()};
            }

            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                return new IFieldDescriptor[] {new PortIDFieldDescriptor(), new DynamicMacsCountResponseFieldDescriptor(), new DynamicMacsResponseFieldDescriptor()};
            }

        }

    #endregion
}
