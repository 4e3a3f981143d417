/*
 * Wraps an OnuPortQueueLabel so it can be packed, unpacked, compared and cloned wherever a
 * TaggedLabelBase is expected, with its tag fixed to OnuPortQueue. The constructor stores the tag
 * through the base property. After that, the overriding Tag setter only rejects other values and
 * stores nothing, so the tag cannot be changed through it. In this class, Pack writes the base
 * part and then the label, UnpackClassifiedFields reads only the label, and GetSpecificByteLength
 * counts only the label. The nested descriptor exposes the single Label field to the message
 * framework through type-checked get and set calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.Reflection;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedOnuPortQueueLabel : TaggedLabelBase, IEquatable<TaggedOnuPortQueueLabel>
    {
        // Variables.
        private OnuPortQueueLabel label;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TaggedOnuPortQueueLabel()
        {
            // A fresh label means Label is never null, even before a label is passed in, and the
            // Label setter keeps it that way.
            this.label = new OnuPortQueueLabel();

            // Assigned through base.Tag because the overriding setter below validates the value
            // but does not store it.
            base.Tag = TaggedLabel.OnuPortQueue;
        }

        /// <summary>
        /// Construct with parameters.
        /// </summary>
        public TaggedOnuPortQueueLabel(
            OnuPortQueueLabel label
            )
            : this()
        {
            // Goes through the property, so a null label throws ArgumentNullException after the
            // default constructor has already run.
            this.Label = label;
        }

        /// <summary>
        /// Gets and sets the label.
        /// </summary>
        public OnuPortQueueLabel Label
        {
            get { return this.label; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.label = value;
            }
        }

        // Overrides.
        public override TaggedLabel Tag
        {
            get
            {
                return base.Tag;
            }
            // Setting OnuPortQueue is accepted and does nothing, because the constructor has
            // already stored that value.
            set
            {
                // Only allow one value, and then bail if a different one is attempted.
                if (value != TaggedLabel.OnuPortQueue)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuPortQueue");
                }
            }
        }

        public bool Equals(TaggedOnuPortQueueLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares the base part, then the labels; Label cannot be null here because its
            // setter rejects null.
            return base.Equals(other)
                   && this.Label.Equals(other.Label)
                ;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            // The class is sealed, so this passes only for another TaggedOnuPortQueueLabel; any
            // other tagged label type gives false, whatever its contents.
            if ((other == null) || !typeof(TaggedOnuPortQueueLabel).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TaggedOnuPortQueueLabel)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The label goes after the base part, and UnpackClassifiedFields reads only the label,
            // so any field added here must also be read there in the same order.
            this.Label.Pack(writer);
        }

        public TaggedOnuPortQueueLabel CloneSpecific()
        {
            // The new instance already carries the OnuPortQueue tag from its constructor, so only
            // the label needs copying.
            var result = new TaggedOnuPortQueueLabel();

            // Uses the label's own Clone instead of sharing the reference; a null result would
            // make the Label setter throw.
            result.Label = this.Label.Clone();

            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;

            // Counts only the label, which is the same data Pack writes after base.Pack.
            result += this.Label.GetByteLength();

            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Label.Unpack(reader);
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Mutable descriptor for a TaggedOnuPortQueueLabel structure.
    /// </summary>
    internal sealed class TaggedOnuPortQueueLabelDescriptor : StructureDescriptor<TaggedOnuPortQueueLabel>
    {
        public override string ShortName { get { return "TaggedOnuPortQueueLabel"; } }

        public override string LongName { get { return "Tagged ONU Port Queue Label"; } }

        public override string Description { get { return "A tagged ONU port queue label"; } }

        /// <summary>
        /// Describes the usage category of this structure.
        /// </summary>
        public override ICategory Category { get { return Categories.Misc; } }

        /// <summary>
        /// Describes how this structure is expected to tell a message what length it should have.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Gets an enumerable list of the field descriptors on this structure, in order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A single field, the label, which is also the only thing this class packs itself.
            IFieldDescriptor[] result = 
            {
                new LabelFieldDescriptor()
            };

            return result;
        }

        /// <summary>
        /// Describes a field on a TaggedOnuPortQueueLabel structure.
        /// </summary>
        private class LabelFieldDescriptor : FieldDescriptor<OnuPortQueueLabel>
        {
            public override string ShortName { get { return "Label"; } }

            public override string LongName { get { return "Label"; } }

            public override string Description { get { return "The ONU port queue in question"; } }

            public override OnuPortQueueLabel GetValue(object parent)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Only a TaggedOnuPortQueueLabel parent is read; a parent of any other type falls
                // through to the ArgumentException.
                if ((parent != null) && typeof(TaggedOnuPortQueueLabel).IsAssignableFrom(parent.GetType()))
                {
                    var parentOnuPortQueueLabel = (TaggedOnuPortQueueLabel)parent;

                    return parentOnuPortQueueLabel.Label;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OnuPortQueueLabel value)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TaggedOnuPortQueueLabel).IsAssignableFrom(parent.GetType()))
                {
                    var parentOnuPortQueueLabel = (TaggedOnuPortQueueLabel)parent;

                    // A null value is rejected by the Label setter with ArgumentNullException.
                    parentOnuPortQueueLabel.Label = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
