/*
 * Registers the delete-static-bridging-entry message (ID 38) with the message framework, pairing
 * DeleteOltStaticBridgingEntryRequest with its response and supplying names, category, field
 * accessors and converters. Its nested field descriptors are classes separate from those in
 * AddOltStaticBridgingEntryDescriptor but accept the same four message types, so either descriptor
 * can read Link from an add or a delete message. Converters run the opposite way to the add
 * descriptor's, producing add messages with ID 37 through ToAddRequest and ToAddResponse. Link is
 * the sole ID field and the sole response field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class DeleteOltStaticBridgingEntryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Separate class from the add descriptor's LinkIDFieldDescriptor but with the same
        /// behaviour: it reads and writes Link on any of the four add or delete messages.
        /// </summary>
        private sealed class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Link"; }
            }

            public override string LongName
            {
                get { return "Link"; }
            }

            public override string Description
            {
                get { return "Link to add bridging entry to"; }
            }

            /// <summary>
            /// Checks the four message types in order (add request, add response, delete request,
            /// delete response) and returns Link from the first that matches; a null parent and an
            /// unlisted type throw different exceptions.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                // Because the message classes are sealed, each test succeeds only for that exact
                // class.
                if (parent != null && typeof(AddOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOltStaticBridgingEntryRequest)parent).Link;
                }
                if (parent != null && typeof(AddOltStaticBridgingEntryResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOltStaticBridgingEntryResponse)parent).Link;
                }
                if (parent != null && typeof(DeleteOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltStaticBridgingEntryRequest)parent).Link;
                }
                if (parent != null && typeof(DeleteOltStaticBridgingEntryResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltStaticBridgingEntryResponse)parent).Link;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is stored by reference through the message's Link setter, which throws on
            /// null; an unlisted parent type reaches the ArgumentException at the end.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(AddOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOltStaticBridgingEntryRequest)parent).Link = value;
                    return;
                }
                if (parent != null && typeof(AddOltStaticBridgingEntryResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOltStaticBridgingEntryResponse)parent).Link = value;
                    return;
                }
                if (parent != null && typeof(DeleteOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltStaticBridgingEntryRequest)parent).Link = value;
                    return;
                }
                if (parent != null && typeof(DeleteOltStaticBridgingEntryResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltStaticBridgingEntryResponse)parent).Link = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// TargetMac lives only on requests, so this accessor recognises just the add and delete
        /// request types.
        /// </summary>
        private sealed class TargetMacRequestFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "TargetMac"; }
            }

            public override string LongName
            {
                get { return "Target MAC"; }
            }

            public override string Description
            {
                get { return "Static bridigng to add/delete"; }
            }

            /// <summary>
            /// Returns the request's current TargetMac instance, not a copy, so changing the result
            /// changes the message.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(AddOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOltStaticBridgingEntryRequest)parent).TargetMac;
                }
                if (parent != null && typeof(DeleteOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltStaticBridgingEntryRequest)parent).TargetMac;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Each branch returns right after its assignment, so only a parent outside both
            /// request types reaches the final throw.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(AddOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOltStaticBridgingEntryRequest)parent).TargetMac = value;
                    return;
                }
                if (parent != null && typeof(DeleteOltStaticBridgingEntryRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltStaticBridgingEntryRequest)parent).TargetMac = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        public override System.Type RequestType
        {
            get { return typeof(DeleteOltStaticBridgingEntryRequest); }
        }

        public override System.Type ResponseType
        {
            get { return typeof(DeleteOltStaticBridgingEntryResponse); }
        }

        /// <summary>
        /// Matches the 38 that DeleteOltStaticBridgingEntryRequest and its response return from
        /// IMessagePart.MessageID.
        /// </summary>
        public override ushort MessageID
        {
            get { return 38; }
        }

        public override string ShortName
        {
            get { return "DeleteOltStaticBridgingEntry"; }
        }

        public override string LongName
        {
            get { return "Delete OLT Static Bridging Entry"; }
        }

        public override string Description
        {
            get { return "Manage static bridging entry to a link"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <summary>
        /// Single conversion to an add request, tagged with 37, the add messages' ID, yielding an
        /// add request with the same Link and TargetMac.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Freshly built on each read, like the other field and converter lists in this
                // class.
                return new IMessageConverter[] {
                        new MessageConverter<DeleteOltStaticBridgingEntryRequest, AddOltStaticBridgingEntryRequest>("To Add OLT Static Bridging Entry Request", 37, ToAddRequest)
};
            }
        }

        /// <summary>
        /// Response conversion to the add response; Link is the only field to copy.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<DeleteOltStaticBridgingEntryResponse, AddOltStaticBridgingEntryResponse>("To Add OLT Static Bridging Entry Response", 37, ToAddResponse)
};
            }
        }

        /// <summary>
        /// Delegates to DeleteOltStaticBridgingEntryRequest.ToAddRequest, which builds a new add
        /// request and clones both MAC addresses into it.
        /// </summary>
        private static AddOltStaticBridgingEntryRequest ToAddRequest(DeleteOltStaticBridgingEntryRequest source)
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// Same pattern for responses: ToAddResponse clones Link into a new add response.
        /// </summary>
        private static AddOltStaticBridgingEntryResponse ToAddResponse(DeleteOltStaticBridgingEntryResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Link then TargetMac, matching the order Pack and Unpack use for the delete request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new LinkIDFieldDescriptor(),
                    new TargetMacRequestFieldDescriptor()
    };
        }

        /// <summary>
        /// Only Link; it is also what SendResult compares between request and response after a
        /// successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new LinkIDFieldDescriptor()
    };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new LinkIDFieldDescriptor(),
                    new TargetMacRequestFieldDescriptor()
    };
        }

        /// <summary>
        /// Link is the response's only field, so TargetMac is omitted.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new LinkIDFieldDescriptor()
    };
        }
    }
}
