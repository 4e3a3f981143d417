/*
 * Describes message 436 to the message framework: its request and response types, names, category,
 * converters and the fields each side carries. Each nested field descriptor reads or writes one
 * property on a message object passed in as parent. It checks the parent's runtime type and throws
 * ArgumentException for any other type. Target exists on both message classes, so one descriptor
 * serves both sides. OamSets needs a separate descriptor per side, because each one casts to only
 * one class. The Get*Fields methods build new descriptor instances on every call and decide which
 * fields are listed as ID, request or response fields.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetOamExtensionSetSupportDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accepts either message class, so the same descriptor can be listed among ID, request and
        /// response fields.
        /// </summary>
        class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get
                {
                    return "Target";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Target";
                }
            }
            public override String Description
            {
                get
                {
                    return "Target OLT or OLT link";
                }
            }
            /// <summary>
            /// A null parent throws ArgumentNullException; a parent of any other type falls through
            /// both branches and throws ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(SetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOamExtensionSetSupportRequest)parent).Target;
                }
                else if ((parent != null) && (typeof(SetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOamExtensionSetSupportResponse)parent).Target;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// The value goes straight to the message's Target setter, which itself throws
            /// ArgumentNullException for null.
            /// </summary>
            public override void SetValue(Object parent, TaggedLabelBase value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(SetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOamExtensionSetSupportRequest)parent).Target = value;
                }
                else if ((parent != null) && (typeof(SetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOamExtensionSetSupportResponse)parent).Target = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Bound to SetOamExtensionSetSupportRequest only; handing it a response object throws
        /// ArgumentException.
        /// </summary>
        class OamSetsRequestFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetInfo>>
        {
            public override string ShortName
            {
                get
                {
                    return "OamSets";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Oam Sets";
                }
            }
            public override String Description
            {
                get
                {
                    return "Extension sets supported by this OLT";
                }
            }
            /// <summary>
            /// The 16 here is the same maximum passed to the BoundedList created in both message
            /// constructors; change them together.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OamExtensionSetInfo>(null, 16, null, null);
            }
            public override BoundedList<OamExtensionSetInfo> GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(SetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOamExtensionSetSupportRequest)parent).OamSets;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assignment runs through the request's OamSets setter. That setter throws unless the
            /// new list has the same MinimumEntries and MaximumEntries as the current one, so
            /// callers must build lists with matching bounds.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OamExtensionSetInfo> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(SetOamExtensionSetSupportRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOamExtensionSetSupportRequest)parent).OamSets = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Mirror of the request-side descriptor, but it casts only to
        /// SetOamExtensionSetSupportResponse.
        /// </summary>
        class OamSetsResponseFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetInfo>>
        {
            public override string ShortName
            {
                get
                {
                    return "OamSets";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Oam Sets";
                }
            }
            public override String Description
            {
                get
                {
                    return "Extension sets supported by this OLT";
                }
            }
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OamExtensionSetInfo>(null, 16, null, null);
            }
            /// <summary>
            /// Returns the response's live list, not a copy, so edits made through it change the
            /// message.
            /// </summary>
            public override BoundedList<OamExtensionSetInfo> GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(SetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOamExtensionSetSupportResponse)parent).OamSets;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, BoundedList<OamExtensionSetInfo> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if ((parent != null) && (typeof(SetOamExtensionSetSupportResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOamExtensionSetSupportResponse)parent).OamSets = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        #region MessageDescriptor Implementation
        public override Type RequestType
        {
            get
            {
                return typeof(SetOamExtensionSetSupportRequest);
            }
        }
        public override Type ResponseType
        {
            get
            {
                return typeof(SetOamExtensionSetSupportResponse);
            }
        }
        public override string ShortName
        {
            get
            {
                return "SetOamExtensionSetSupport";
            }
        }
        /// <summary>
        /// Must equal the MessageID that both SetOamExtensionSetSupportRequest and
        /// SetOamExtensionSetSupportResponse return.
        /// </summary>
        public override UInt16 MessageID
        {
            get
            {
                return 436;
            }
        }
        public override string LongName
        {
            get
            {
                return "Set OAM Extension Set Support";
            }
        }
        public override string Description
        {
            get
            {
                return "Control extension sets supported by the OLT (globally or per-link)";
            }
        }
        /// <summary>
        /// Places this message under the OltManagement category.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.OltManagement;
            }
        }
        /// <summary>
        /// Each call returns a new empty array, so no converters are offered for requests;
        /// ResponseConverters below does the same for responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return (new IMessageConverter[0]);
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return (new IMessageConverter[0]);
            }
        }
        /// <summary>
        /// Lists all three descriptors; the two OamSets descriptors share ShortName and LongName,
        /// but each accepts only its own message type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return (new IFieldDescriptor[] { new TargetIDFieldDescriptor(), 
                                             new OamSetsRequestFieldDescriptor(), 
                                             new OamSetsResponseFieldDescriptor() });
        }
        /// <summary>
        /// Target is the only ID field, the same property that SendResult compares between request
        /// and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return (new IFieldDescriptor[] { new TargetIDFieldDescriptor() });
        }
        /// <summary>
        /// Request fields are the shared Target plus the request-only OamSets descriptor;
        /// GetResponseFields pairs Target with the response-only one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return (new IFieldDescriptor[] { new TargetIDFieldDescriptor(), 
                                             new OamSetsRequestFieldDescriptor() });
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return (new IFieldDescriptor[] { new TargetIDFieldDescriptor(), 
                                             new OamSetsResponseFieldDescriptor() });
        }
        #endregion
    }
}
