/*
 * Describes the add-static-bridging-entry message (ID 37) to the message framework: the request
 * and response types it pairs, its names and category, and field descriptors that read and write
 * message properties through an untyped parent object. The nested field descriptors dispatch on
 * the parent's runtime type, so one descriptor serves both add and delete messages. Converters
 * turn an add request or response into the matching delete message by delegating to the message's
 * own ToDeleteRequest or ToDeleteResponse. The field lists mark Link as the identifying field,
 * present in requests and responses, while TargetMac appears only among request fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class AddOltStaticBridgingEntryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for the Link property found on all four add and delete request and response
        /// classes. It is the only entry GetIDFields returns, matching the Link check each
        /// request's SendResult makes against its response.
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
            /// Tests the parent against each supported type in turn and casts on the first match. A
            /// null parent throws ArgumentNullException, and any other type, a Get message
            /// included, throws ArgumentException instead of returning a default.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new System.ArgumentNullException("parent"); }
                // All four message classes are sealed, so IsAssignableFrom on the runtime type
                // amounts to an exact type match.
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
            /// Uses the same type dispatch as GetValue and assigns through the message's own Link
            /// setter, so a null value throws ArgumentNullException there; each branch returns at
            /// once, leaving the final throw for unsupported parents.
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
        /// Accessor for TargetMac, which only the two request classes have. A response object
        /// passed to it ends in ArgumentException, consistent with GetResponseFields leaving this
        /// descriptor out.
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
            /// Writes through the request's TargetMac setter, which rejects null and stores the
            /// given instance without cloning it.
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
            get { return typeof(AddOltStaticBridgingEntryRequest); }
        }

        public override System.Type ResponseType
        {
            get { return typeof(AddOltStaticBridgingEntryResponse); }
        }

        /// <summary>
        /// Must equal the ID that AddOltStaticBridgingEntryRequest and
        /// AddOltStaticBridgingEntryResponse report through IMessagePart.MessageID, 37; the delete
        /// descriptor's converters name the same number as their target.
        /// </summary>
        public override ushort MessageID
        {
            get { return 37; }
        }

        public override string ShortName
        {
            get { return "AddOltStaticBridgingEntry"; }
        }

        public override string LongName
        {
            get { return "Add OLT Static Bridging Entry"; }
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
        /// Offers one conversion, from an add request to a delete request, tagged with 38, the ID
        /// the delete messages report.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on every read, so no caller shares another's
                // list.
                return new IMessageConverter[] {
                        new MessageConverter<AddOltStaticBridgingEntryRequest, DeleteOltStaticBridgingEntryRequest>("To Delete OLT Static Bridging Entry Request", 38, ToDeleteRequest)
};
            }
        }

        /// <summary>
        /// Response counterpart of RequestConverters; only Link carries over because responses have
        /// no TargetMac.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<AddOltStaticBridgingEntryResponse, DeleteOltStaticBridgingEntryResponse>("To Delete OLT Static Bridging Entry Response", 38, ToDeleteResponse)
};
            }
        }

        /// <summary>
        /// Adapter with the delegate shape MessageConverter takes. The request does the copy,
        /// cloning Link and TargetMac, so the delete request shares no MacAddress instance with its
        /// source.
        /// </summary>
        private static DeleteOltStaticBridgingEntryRequest ToDeleteRequest(AddOltStaticBridgingEntryRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static DeleteOltStaticBridgingEntryResponse ToDeleteResponse(AddOltStaticBridgingEntryResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Lists Link before TargetMac, the same order Pack writes them in the request classes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new LinkIDFieldDescriptor(),
                    new TargetMacRequestFieldDescriptor()
    };
        }

        /// <summary>
        /// Link alone identifies the message: a successful send whose response Link differs from
        /// the request's throws IDFieldMismatchException in SendResult.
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
        /// Responses carry only Link, so TargetMac is left out here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new LinkIDFieldDescriptor()
    };
        }
    }
}
