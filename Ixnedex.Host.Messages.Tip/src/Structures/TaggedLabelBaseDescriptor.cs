/*
 * Describes the abstract tagged-label structure to the message framework as a classified
 * structure. The Tag field acts as the classifier, and GetSubStructures pairs each TaggedLabel
 * value with the concrete label class that carries it. The nested TagFieldDescriptor reads and
 * writes Tag on any TaggedLabelBase instance. The same kind of descriptor is returned both as the
 * classifier and as the only common field. Every property and method builds new descriptor objects
 * on each call rather than caching them.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class TaggedLabelBaseDescriptor : ClassifiedStructureDescriptor<TaggedLabelBase,TaggedLabel>
    {
        /// <summary>
        /// Accessor for TaggedLabelBase.Tag. A null parent throws ArgumentNullException. Any object
        /// that is not a TaggedLabelBase throws ArgumentException. Subclass instances such as
        /// TaggedOltLabel pass the check because IsAssignableFrom accepts derived types.
        /// </summary>
        private class TagFieldDescriptor : FieldDescriptor<TaggedLabel>
        {
            public override string ShortName { get { return "Tag"; } }

            public override string LongName { get { return "Tag"; } }

            public override string Description { get { return "Key to indicate what type of label this is"; } }

            public override TaggedLabel GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedLabelBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((TaggedLabelBase)parent).Tag;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writing goes through the runtime type's Tag property. On subclasses that override
            /// it, such as TaggedOltDestLabel, a value other than their own tag throws
            /// MessageFrameworkOperationException.
            /// </summary>
            public override void SetValue(object parent, TaggedLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(TaggedLabelBase).IsAssignableFrom(parent.GetType()))
                {
                    ((TaggedLabelBase)parent).Tag = value;
                }
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName
        {
            get { return "TaggedLabelBase"; }
        }

        public override string LongName
        {
            get { return "Tagged Label Base"; }
        }

        public override string Description
        {
            get { return "Base structure for all tagged labels"; }
        }

        public override ICategory Category
        {
            get { return Categories.Misc; }
        }

        /// <summary>
        /// Returns null, so no length field is described for this structure.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// A new TagFieldDescriptor is created on each access; it is the same kind of field that
        /// GetCommonFields lists.
        /// </summary>
        public override FieldDescriptor<TaggedLabel> ClassifierField
        {
            get { return new TagFieldDescriptor(); }
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] { new TagFieldDescriptor() };
        }

        public override IEnumerable<SubStructureDescriptor<TaggedLabel>> GetSubStructures()
        {
            // Sixteen entries. TaggedLabelUnknown is the only one registered without a TaggedLabel
            // value. Each of the other fifteen pairs one tag with one class, for example
            // TaggedLabel.OltDest with TaggedOltDestLabel.
            return new SubStructureDescriptor<TaggedLabel>[] { new SubStructureDescriptor<TaggedLabel>(typeof(TaggedLabelUnknown)), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltLabel), TaggedLabel.Olt), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedEmptyLabel), TaggedLabel.Empty), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLabel), TaggedLabel.Onu), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltPortLabel), TaggedLabel.OltPort), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuPortLabel), TaggedLabel.OnuPort), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltLinkLabel), TaggedLabel.OltLink), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLinkLabel), TaggedLabel.OnuLink), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltQueueLabel), TaggedLabel.OltQueue), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuPortQueueLabel), TaggedLabel.OnuPortQueue), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLinkQueueLabel), TaggedLabel.OnuLinkQueue), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltAppLabel), TaggedLabel.OltApp), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltPathLabel), TaggedLabel.OltPath), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltDomainLabel), TaggedLabel.OltDomain), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltDestLabel), TaggedLabel.OltDest), 
                    new SubStructureDescriptor<TaggedLabel>(typeof(TaggedLueStatIDLabel), TaggedLabel.LueStatID)
            };
        }
    }
}
