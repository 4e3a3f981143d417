/*
 * Presents TaggedOltAppLabel to the message framework with two fields, AppID and InnerLabel, in
 * the order the label packs them. Each nested field descriptor takes an untyped parent, checks
 * that it is a TaggedOltAppLabel, and then reads or writes one property. A null parent raises
 * ArgumentNullException and any other type raises ArgumentException. The structure sits in the
 * Misc category and has no length field.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedOltAppLabelDescriptor : StructureDescriptor<TaggedOltAppLabel>
    {
        /// <summary>
        /// Accessor for AppID. It passes the enum value through unchanged, so the only width limit
        /// is the label's one-byte packing.
        /// </summary>
        private class AppIDFieldDescriptor : FieldDescriptor<OltAppID>
        {
            public override string ShortName { get { return "AppID"; } }

            public override string LongName { get { return "App I D"; } }

            public override string Description { get { return "The OLT application in question"; } }

            public override OltAppID GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltAppLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedOltAppLabel)parent).AppID;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltAppID value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltAppLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedOltAppLabel)parent).AppID = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the nested label. GetValue returns the label's own InnerLabel object, not a
        /// clone, so edits made to the returned label change the parent's contents.
        /// </summary>
        private class InnerLabelFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName { get { return "InnerLabel"; } }

            public override string LongName { get { return "Inner Label"; } }

            public override string Description { get { return "A blurb of data specific to the application"; } }

            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltAppLabel).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedOltAppLabel)parent).InnerLabel;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value passes the parent checks here but is then rejected by the InnerLabel
            /// setter with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedOltAppLabel).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedOltAppLabel)parent).InnerLabel = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "TaggedOltAppLabel"; }
        }

        public override string LongName
        {
            get { return "Tagged OLT App Label"; }
        }

        public override string Description
        {
            get { return "A tagged OLT application label"; }
        }

        public override ICategory Category
        {
            get { return Categories.Misc; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Fresh descriptors on each call, with AppID listed before InnerLabel.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
				new AppIDFieldDescriptor(),
				new InnerLabelFieldDescriptor()
            };
        }
    }
}
