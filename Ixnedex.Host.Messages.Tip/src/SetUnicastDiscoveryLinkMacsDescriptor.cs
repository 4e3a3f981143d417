/*
 * Describes message 534 to the message framework: its request and response types, display names,
 * category, options, and which fields form the whole message, its ID, its request and its
 * response. The framework reaches each field through a nested field descriptor. Each descriptor
 * takes a message object, tests its runtime type against the Get and Set request and response
 * types, and reads or writes one property on the first type that matches. The two converters map a
 * Set request to a Get response and a Set response to a Get request by delegating to conversion
 * methods on those message objects.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Stateless descriptor; every member returns a constant or a freshly built array, so callers
    /// get new descriptor instances on each call.
    /// </summary>
    sealed internal class SetUnicastDiscoveryLinkMacsDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetUnicastDiscoveryLinkMacsRequest); } }
        public override Type ResponseType { get { return typeof(SetUnicastDiscoveryLinkMacsResponse); } }
        public override ushort MessageID { get { return 534; } }
        public override string ShortName { get { return "SetUnicastDiscoveryLinkMacs"; } }
        public override string LongName { get { return "Set Unicast Discovery Link Macs"; } }
        public override string Description { get { return "Manage Unicast Discovery"; } }
        public override ICategory Category { get { return Categories.Developer; } }
        /// <summary>
        /// The only option set is AllowUnsolicitedResponse; no other flag is combined into it.
        /// </summary>
        public override MessageOptions Options { get { return MessageOptions.AllowUnsolicitedResponse; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A single converter from a Set request to a Get response, labelled for display
                // and tagged with 533, that runs ToGetResponse below.
                return new IMessageConverter[] {
                    new MessageConverter <SetUnicastDiscoveryLinkMacsRequest, GetUnicastDiscoveryLinkMacsResponse>(
                        "To Get Unicast Discovery Link Macs Response", 533, ToGetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The mirror converter turns a Set response into a Get request through
                // ToGetRequest, also tagged with 533.
                return new IMessageConverter[] {
                    new MessageConverter <SetUnicastDiscoveryLinkMacsResponse, GetUnicastDiscoveryLinkMacsRequest>(
                        "To Get Unicast Discovery Link Macs Request", 533, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// Adapter with the delegate shape MessageConverter expects; the conversion itself is done
        /// by the request object.
        /// </summary>
        private static GetUnicastDiscoveryLinkMacsResponse ToGetResponse(SetUnicastDiscoveryLinkMacsRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Same adapter pattern for the response side; a null source throws NullReferenceException
        /// here because nothing checks it first.
        /// </summary>
        private static GetUnicastDiscoveryLinkMacsRequest ToGetRequest(SetUnicastDiscoveryLinkMacsResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The full field set, in order: port label, link MAC count, link MAC list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
                new LinkMacsCountResponseFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The port label alone identifies an instance of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries all three fields, so it matches GetAllFields exactly.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
                new LinkMacsCountResponseFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response echoes only the port label, so no MAC data is read back from it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Reads and writes OltEponPort on any of the four Get/Set message types, since each of
        /// them carries a port label.
        /// </summary>
        private sealed class OltEponPortIDFieldDescriptor : FieldDescriptor<Structures.PortLabel>
        {
            public override string ShortName { get { return "OltEponPort"; } }
            public override string LongName { get { return "OLT EPON Port"; } }
            public override string Description { get { return "OLT EPON port"; } }

            public override Structures.PortLabel GetValue(object parent)
            {
                // Null is rejected before any type test, so the later null checks in each
                // condition never change the outcome.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Tests run in this order and the first assignable type wins; a subclass of an
                // earlier type would be handled by that earlier branch.
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { return ((GetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort; }
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { return ((GetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { return ((SetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { return ((SetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort; }
                // Reached when the object is none of the four types, for example a
                // StartUnicastDiscoveryRequest.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue, and returns immediately after the one
            /// assignment that applies.
            /// </summary>
            public override void SetValue(object parent, Structures.PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { ((GetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort = value; return; }
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { ((GetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort = value; return; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { ((SetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort = value; return; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { ((SetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Exposes LinkMacsCount as a byte, so a count can range only from 0 to 255. Only the Get
        /// response and the Set request carry this field.
        /// </summary>
        private sealed class LinkMacsCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "LinkMacsCount"; } }
            public override string LongName { get { return "Link Macs Count"; } }
            public override string Description { get { return "Number of elements in Link Macs"; } }

            /// <summary>
            /// Marks the field read-only for the framework; this class has no SetValue override to
            /// go with it.
            /// </summary>
            public override Boolean CanSetValue { get { return false; } }

            /// <summary>
            /// A Get request or Set response passed here throws ArgumentException, because neither
            /// is listed among the carrying types.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { return ((GetUnicastDiscoveryLinkMacsResponse)parent).LinkMacsCount; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { return ((SetUnicastDiscoveryLinkMacsRequest)parent).LinkMacsCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Exposes the LinkMacs bounded list on the Get response and the Set request.
        /// </summary>
        private sealed class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
        {
            public override string ShortName { get { return "LinkMacs"; } }
            public override string LongName { get { return "Link Macs"; } }
            public override string Description { get { return "List of Link Macs"; } }


            /// <summary>
            /// Gives list metadata for MacAddress elements, passing a new instance of this
            /// descriptor as the third argument and null for the other three.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<MacAddress>(null, null, new LinkMacsResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the list object held by the message, not a copy, so changes made through it
            /// reach that message.
            /// </summary>
            public override BoundedList<MacAddress> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { return ((GetUnicastDiscoveryLinkMacsResponse)parent).LinkMacs; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { return ((SetUnicastDiscoveryLinkMacsRequest)parent).LinkMacs; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the whole list reference on the matching message; the null and wrong-type
            /// rules are the same as in GetValue.
            /// </summary>
            public override void SetValue(object parent, BoundedList<MacAddress> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(GetUnicastDiscoveryLinkMacsResponse).IsAssignableFrom(parent.GetType()))) { ((GetUnicastDiscoveryLinkMacsResponse)parent).LinkMacs = value; return; }
                if ((parent != null) && (typeof(SetUnicastDiscoveryLinkMacsRequest).IsAssignableFrom(parent.GetType()))) { ((SetUnicastDiscoveryLinkMacsRequest)parent).LinkMacs = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
