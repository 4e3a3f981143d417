/*
 * Defines a tagged label whose tag is fixed at OltQueue and whose payload is a single
 * OltQueueLabel, plus the descriptors that expose that label to the message framework.
 * Construction sets the tag and creates a default label, so Label starts non-null, and its setter
 * rejects null. Pack writes the base part followed by the label. The GetSpecificByteLength and
 * UnpackClassifiedFields overrides handle only the label's 10 bytes.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.ArrayExt;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;

    #region TaggedLabelBase
    /// <summary>
    /// The OLT queue in question
    /// </summary>
    public class TaggedOltQueueLabel : TaggedLabelBase, IEquatable<TaggedOltQueueLabel>
    {
        #region Private Fields
        private OltQueueLabel label;
        #endregion
        #region Constructors
        /// <summary>
        /// Writes the tag through base.Tag, because this class's Tag setter only validates and does
        /// not store. The default OltQueueLabel means Label is never null after construction.
        /// </summary>
        public TaggedOltQueueLabel() :
            base()
        {
            label = new OltQueueLabel();
            base.Tag = TaggedLabel.OltQueue;
        }

        public TaggedOltQueueLabel(OltQueueLabel label) : this()
        {
            this.Label = label;
        }
        #endregion
        #region Public Properties

        public OltQueueLabel Label
        {
            get
            {
                return label;
            }

            set
            {
                // Assigning the current reference again is ignored and raises no event. Null
                // throws ArgumentNullException, which keeps later Pack and Equals calls on Label
                // valid.
                if (ReferenceEquals(value, this.Label))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.label = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Label"));
            }
        }

        public override TaggedLabel Tag
        {
            get
            {
                return base.Tag;
            }

            // Allows only OltQueue, and that assignment changes nothing. Any other value throws,
            // so the tag stays fixed for the object's lifetime.
            set
            {
                if (value != TaggedLabel.OltQueue)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltQueue");
            }
        }
        #endregion

        #region Equality
        public bool Equals(TaggedOltQueueLabel other)
        {
            if (ReferenceEquals(other, null))
                return false;
            // Requires both the base comparison and the label comparison to succeed.
            return
                base.Equals(other) &&
                this.Label.Equals(other.Label);
        }
       
        /// <summary>
        /// Passes the typed comparison for this class and for anything derived from it, by way of
        /// IsAssignableFrom. Null or an unrelated label type gives false.
        /// </summary>
        public override bool Equals(TaggedLabelBase other)
        {
            if (other == null || !typeof(TaggedOltQueueLabel).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((TaggedOltQueueLabel)other);
        }

        #endregion
        
        #region IPackable
        /// <summary>
        /// Writes the base part and then the label, the same order the unpack path must follow.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            this.Label.Pack(writer);
        }
        #endregion

        #region Cloning
        /// <summary>
        /// Calls Label.Clone() rather than reusing the reference, so the copy holds its own label
        /// object.
        /// </summary>
        public TaggedOltQueueLabel CloneSpecific()
        {
            return new TaggedOltQueueLabel()
            {
                Label = this.Label.Clone()
            };
        }
        #endregion

        /// <summary>
        /// The label's packed size is hard-coded as 10 bytes and must be kept equal to what
        /// OltQueueLabel actually writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;

            // OltQueueLabel
            length += 10;

            return length;
        }

        /// <summary>
        /// Only a MessageUnpackException is rewrapped, as a new exception naming Label with the
        /// inner failure path attached. Any other exception escapes as it is.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { this.Label.Unpack(reader); }
            catch(MessageUnpackException ex) { throw new MessageUnpackException("Label", ex.FailurePath); }
        }

        #region ICloneable
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion

    #region StructureDescriptor
    internal class TaggedOltQueueLabelDescriptor : StructureDescriptor<TaggedOltQueueLabel>
    {
        public TaggedOltQueueLabelDescriptor()
            : base(
                "TaggedOltQueueLabel",
                "Tagged OLT Queue Label",
                "A tagged OLT queue label",
                Categories.Misc,
                null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new TaggedOltQueueLabel_LabelFieldDescriptor(),
                };
        }
    }
    #endregion

    #region FieldDescriptors
    /// <summary>
    /// Exposes Label to the framework. SetValue assigns through the property, so null is refused
    /// there.
    /// </summary>
    internal class TaggedOltQueueLabel_LabelFieldDescriptor : FieldDescriptor<OltQueueLabel, TaggedOltQueueLabel>
    {
        public TaggedOltQueueLabel_LabelFieldDescriptor()
            : base(
                "Label",
                "Label",
                "The OLT queue in question")
        {
        }

        public override OltQueueLabel GetValue(TaggedOltQueueLabel parent)
        {
            return parent.Label;
        }

        public override void SetValue(TaggedOltQueueLabel parent, OltQueueLabel value)
        {
            parent.Label = value;
        }
    }
    #endregion

}
