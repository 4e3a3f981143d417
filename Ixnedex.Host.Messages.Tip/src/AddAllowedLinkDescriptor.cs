/*
 * Describes message 295 to the message framework: which request and response classes carry it, its
 * names and category, how its parts convert into related allowed-link messages, and which fields
 * are IDs, request fields and response fields. The converters hand off to ToGetResponse and
 * ToDeleteRequest on the request and to ToGetRequest and ToDeleteResponse on the response, and
 * each of these copies cloned values into a new object. The two nested field descriptors read and
 * write EponPort and LinkMacs by testing the parent's runtime type against a fixed set of message
 * classes. That lets one descriptor serve the Get, Add and Delete allowed-link messages alike. The
 * converter and field arrays are built anew on every call, and nothing is cached.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for the add operation; its MessageID has to agree with the IMessagePart.MessageID
    /// of AddAllowedLinkRequest and AddAllowedLinkResponse, which both return 295.
    /// </summary>
    internal sealed class AddAllowedLinkDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(AddAllowedLinkRequest); }
        }

        public override Type ResponseType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(AddAllowedLinkResponse); }
        }

        public override UInt16 MessageID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return 295; }
        }

        public override string ShortName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "AddAllowedLink"; }
        }

        public override string LongName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Add Allowed Link"; }
        }

        public override string Description
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Manage OLT allowed links list"; }
        }

        public override ICategory Category
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Each converter names its target message ID: 293 for the Get allowed-links message and
        /// 296 for Delete. A request becomes a Get response, carrying the same port and MAC list,
        /// or a Delete request for the same MACs. A fresh array and fresh converter objects are
        /// made on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddAllowedLinkRequest, GetAllowedLinksResponse>("To Get Allowed Links Response", 293, new MessagePartConverter<AddAllowedLinkRequest, GetAllowedLinksResponse>(ToGetResponse)),
                    new MessageConverter<AddAllowedLinkRequest, DeleteAllowedLinkRequest>("To Delete Allowed Link Request", 296, new MessagePartConverter<AddAllowedLinkRequest, DeleteAllowedLinkRequest>(ToDeleteRequest)),
                };
            }
        }

        /// <summary>
        /// Mirrors the request side for the reply: since the add reply carries only a port, it maps
        /// to a Get request and a Delete response, both of which hold just that port.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddAllowedLinkResponse, GetAllowedLinksRequest>("To Get Allowed Links Request", 293, new MessagePartConverter<AddAllowedLinkResponse, GetAllowedLinksRequest>(ToGetRequest)),
                    new MessageConverter<AddAllowedLinkResponse, DeleteAllowedLinkResponse>("To Delete Allowed Link Response", 296, new MessagePartConverter<AddAllowedLinkResponse, DeleteAllowedLinkResponse>(ToDeleteResponse)),
                };
            }
        }

        /// <summary>
        /// Static wrappers give each MessagePartConverter a delegate of the right signature. The
        /// work and the cloning are done by the message classes themselves.
        /// </summary>
        private static GetAllowedLinksResponse ToGetResponse(AddAllowedLinkRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteAllowedLinkRequest ToDeleteRequest(AddAllowedLinkRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetAllowedLinksRequest ToGetRequest(AddAllowedLinkResponse source)
        {
            return source.ToGetRequest();
        }

        private static DeleteAllowedLinkResponse ToDeleteResponse(AddAllowedLinkResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Lists every field the message uses across both parts: the port, then the MAC list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only the port is an ID field. AddAllowedLinkRequest.SendResult enforces this by throwing
        /// IDFieldMismatchException when a successful reply carries a different EponPort.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries both the port and the MAC list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The reply holds only the port, so LinkMacs is left out here;
        /// LinkMacsResponseFieldDescriptor would reject an AddAllowedLinkResponse parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// One port accessor shared by six message classes: Get, Add and Delete, each with its
        /// request and response.
        /// </summary>
        private class EponPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "EponPort"; }
            }

            public override string LongName
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "EPON Port"; }
            }

            public override string Description
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "OLT EPON port"; }
            }

            /// <summary>
            /// Null is rejected before any type test, so the later parent != null checks are always
            /// true. The tests run in order and the first class the parent is, or derives from,
            /// supplies the value. A parent of any other class gets an ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(GetAllowedLinksRequest).IsAssignableFrom(parent.GetType())) { return ((GetAllowedLinksRequest)parent).EponPort; }
                if ((parent != null) && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType())) { return ((GetAllowedLinksResponse)parent).EponPort; }
                if ((parent != null) && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { return ((AddAllowedLinkRequest)parent).EponPort; }
                if ((parent != null) && typeof(AddAllowedLinkResponse).IsAssignableFrom(parent.GetType())) { return ((AddAllowedLinkResponse)parent).EponPort; }
                if ((parent != null) && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { return ((DeleteAllowedLinkRequest)parent).EponPort; }
                if ((parent != null) && typeof(DeleteAllowedLinkResponse).IsAssignableFrom(parent.GetType())) { return ((DeleteAllowedLinkResponse)parent).EponPort; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same dispatch as GetValue. The value goes straight to the class's EponPort setter,
            /// and in the Add and Clear classes shown, that setter throws ArgumentNullException on
            /// null.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(GetAllowedLinksRequest).IsAssignableFrom(parent.GetType())) { ((GetAllowedLinksRequest)parent).EponPort = value; return; }
                if ((parent != null) && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType())) { ((GetAllowedLinksResponse)parent).EponPort = value; return; }
                if ((parent != null) && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { ((AddAllowedLinkRequest)parent).EponPort = value; return; }
                if ((parent != null) && typeof(AddAllowedLinkResponse).IsAssignableFrom(parent.GetType())) { ((AddAllowedLinkResponse)parent).EponPort = value; return; }
                if ((parent != null) && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { ((DeleteAllowedLinkRequest)parent).EponPort = value; return; }
                if ((parent != null) && typeof(DeleteAllowedLinkResponse).IsAssignableFrom(parent.GetType())) { ((DeleteAllowedLinkResponse)parent).EponPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the MAC list, covering only the three classes that have one. Passing
        /// AddAllowedLinkResponse or any Get request throws ArgumentException.
        /// </summary>
        private class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
        {
            public override string ShortName
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "LinkMacs"; }
            }

            public override string LongName
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "Link Macs"; }
            }

            public override string Description
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "Link MAC addresses"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<MacAddress>(null, null, null, null);
            }

            public override BoundedList<MacAddress> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType())) { return ((GetAllowedLinksResponse)parent).LinkMacs; }
                if ((parent != null) && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { return ((AddAllowedLinkRequest)parent).LinkMacs; }
                if ((parent != null) && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { return ((DeleteAllowedLinkRequest)parent).LinkMacs; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For an AddAllowedLinkRequest parent the assignment goes through its LinkMacs setter.
            /// That setter rejects null and any list whose MinimumEntries or MaximumEntries differ
            /// from the current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<MacAddress> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(GetAllowedLinksResponse).IsAssignableFrom(parent.GetType())) { ((GetAllowedLinksResponse)parent).LinkMacs = value; return; }
                if ((parent != null) && typeof(AddAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { ((AddAllowedLinkRequest)parent).LinkMacs = value; return; }
                if ((parent != null) && typeof(DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType())) { ((DeleteAllowedLinkRequest)parent).LinkMacs = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
