/*
 * Describes the Get OAM Extension Set Support message (code 435) to the message framework. Nested
 * field descriptors read and write the Target label and the two bounded lists of extension sets on
 * GetOamExtensionSetSupportRequest and GetOamExtensionSetSupportResponse. Target is the only ID
 * field and appears in both the request and response field lists; its descriptor works out from
 * the parent's runtime type which structure it has been given. Each list descriptor reports a
 * maximum of 16 entries, matching the bounds the structures give their lists when constructed.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    internal sealed class GetOamExtensionSetSupportDescriptor : MessageDescriptor
    {
        /// <summary>
        ///Gets the request structure for this message
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetOamExtensionSetSupportRequest); }
        }

        /// <summary>
        ///Gets the response structure for this message
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetOamExtensionSetSupportResponse); }
        }

        /// <summary>
        ///Gets the message ID code.
        /// </summary>
        public override ushort MessageID
        {
            // The same code, 435, is returned by IMessagePart.MessageID in both the request and
            // response classes.
            get { return 435; }
        }

        public override string ShortName
        {
            get { return "GetOamExtensionSetSupport"; }
        }

        public override string LongName
        {
            get { return "Get OAM Extension Set Support"; }
        }

        public override string Description
        {
            get { return "Control extension sets supported by the OLT (globally or per-link)"; }
        }

        /// <summary>
        /// Gets the category this message resides in.
        /// User-interfaces may wish to organize the messages in a tree, sorted by category
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        /// <summary>
        /// No converters are applied in either direction; a new empty array is returned on each
        /// read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Target is listed once here, even though it belongs to both the request and the response
        /// field lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new RequestOamSetsRequestFieldDescriptor(), new OamSetsResponseFieldDescriptor() };
        }

        /// <summary>
        /// Target is the only ID field. The request's SendResult throws IDFieldMismatchException if
        /// a successful response carries a different Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new RequestOamSetsRequestFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new OamSetsResponseFieldDescriptor() };
        }

        /// <summary>
        /// One descriptor serves both structures, because each of them carries a Target.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<Structures.TaggedLabelBase>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target";
                }
            }

            public override string Description
            {
                get { return "Target OLT or OLT link"; }
            }

            /// <summary>
            /// Checks the request type first, then the response type. Both classes are sealed and
            /// neither derives from the other, so at most one branch can match. Any other type
            /// throws ArgumentException.
            /// </summary>
            public override Structures.TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((GetOamExtensionSetSupportRequest)parent).Target;
                }
                if (parent != null && typeof(GetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((GetOamExtensionSetSupportResponse)parent).Target;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Both branches assign through the Target property setter, which rejects a null value
            /// with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, Structures.TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    ((GetOamExtensionSetSupportRequest)parent).Target = value;
                    return;
                }
                if (parent != null && typeof(GetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    ((GetOamExtensionSetSupportResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the request's list of trimmed extension-set entries.
        /// </summary>
        private class RequestOamSetsRequestFieldDescriptor : FieldDescriptor<BoundedList<Structures.OamExtensionSetInfoTrimmed>>
        {
            public override string ShortName
            {
                get { return "RequestOamSets"; }
            }

            public override string LongName
            {
                get { return "Request Oam Sets";
                }
            }

            public override string Description
            {
                get { return "Extension sets supported by this OLT"; }
            }

            /// <summary>
            /// The 16 here matches the maximum passed to the BoundedList in the request
            /// constructor, so the reported limit agrees with the real list.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Structures.OamExtensionSetInfoTrimmed>(null, 16, null, null);
            }


            /// <summary>
            /// Returns the live list held by the request, not a copy made here. A response object
            /// passed as parent throws ArgumentException.
            /// </summary>
            public override BoundedList<Structures.OamExtensionSetInfoTrimmed> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((GetOamExtensionSetSupportRequest)parent).RequestOamSets;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Assigning through RequestOamSets rejects a null list. It also rejects, with
            /// ArgumentException, a list whose minimum and maximum differ from those of the current
            /// list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.OamExtensionSetInfoTrimmed> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    ((GetOamExtensionSetSupportRequest)parent).RequestOamSets = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's list of full extension-set entries.
        /// </summary>
        private class OamSetsResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OamExtensionSetInfo>>
        {
            public override string ShortName
            {
                get { return "OamSets"; }
            }

            public override string LongName
            {
                get { return "Oam Sets";
                }
            }

            public override string Description
            {
                get { return "Extension sets supported by this OLT"; }
            }

            /// <summary>
            /// The 16 matches the maximum passed to the BoundedList in the response constructor.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Structures.OamExtensionSetInfo>(null, 16, null, null);
            }


            public override BoundedList<Structures.OamExtensionSetInfo> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((GetOamExtensionSetSupportResponse)parent).OamSets;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// The OamSets setter applies the same rule: a null list is rejected, and so is any
            /// list whose bounds differ from the current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.OamExtensionSetInfo> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    ((GetOamExtensionSetSupportResponse)parent).OamSets = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
