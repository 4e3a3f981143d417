/*
 * Defines the OnuLinkQueue branch of the tagged-label family and its descriptors. The class fixes
 * its base Tag to OnuLinkQueue and carries one OnuLinkQueueLabel. It packs the base part followed
 * by the label, and unpacking reads the label into the existing object. The descriptors expose
 * that label as a single named field.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    #region TaggedLabelBase

    /***************************************************************************
     * Branch TaggedLabelBase --------------------------------------------------
     ***************************************************************************/

    #region TaggedOnuLinkQueueLabel
    public class TaggedOnuLinkQueueLabel : TaggedLabelBase, IEquatable<TaggedOnuLinkQueueLabel>
    {
        /// <summary>
        /// This is never null, because the constructor creates a default label and the setter
        /// refuses null.
        /// </summary>
        private OnuLinkQueueLabel label;

        /// <summary>Ctor to provide default values</summary>
        public TaggedOnuLinkQueueLabel()
            : base()
        {
            label = new OnuLinkQueueLabel();
            // This is written through base because the overriding Tag setter below never stores a
            // value.
            base.Tag = TaggedLabel.OnuLinkQueue;
        }

        public TaggedOnuLinkQueueLabel(OnuLinkQueueLabel label)
            : this()
        {
            Label = label;
        }

        #region Properties
        /// <summary>OnuLinkQueueLabel</summary>
        public OnuLinkQueueLabel Label
        {
            get { return label; }
            set
            {
                // The check compares references, so an equal but distinct label object is still
                // stored and announced.
                if (ReferenceEquals(value, Label)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                label = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Label"));
            }
        }

        public override TaggedLabel Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                // OnuLinkQueue is accepted without being stored, since the constructor already set
                // it; any other tag throws.
                if (value != TaggedLabel.OnuLinkQueue)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLinkQueue");
            }
        }
        #endregion

        #region REQUIRED METHODS

        /// <summary>
        /// The label comparison is left to OnuLinkQueueLabel.Equals, so labels are compared by
        /// whatever that method checks.
        /// </summary>
        public bool Equals(TaggedOnuLinkQueueLabel other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Check for typed equality
            return base.Equals(other)
                && Label.Equals(other.Label);
        }

        public override bool Equals(TaggedLabelBase other)
        {
            // Check for null
            if (ReferenceEquals(other, null)) return false;

            // Ensure that other is same branch class as this one
            if (!typeof(TaggedOnuLinkQueueLabel).IsAssignableFrom(other.GetType())) return false;

            // Return typed equality function
            return Equals(other as TaggedOnuLinkQueueLabel);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);    // Call base class Pack to handle leaf
            Label.Pack(writer);
        }

        public TaggedOnuLinkQueueLabel CloneSpecific()
        {
            TaggedOnuLinkQueueLabel cloned = new TaggedOnuLinkQueueLabel();
            // The label is cloned so the copy and the original do not share a label object.
            cloned.Label = Label.Clone();
            return cloned;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The label takes a fixed 8 bytes whatever its contents, and this count must match
            // what OnuLinkQueueLabel.Pack writes.
            length += 8;// OnuLinkQueueLabel
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Only a MessageUnpackException is wrapped, with Label put in front of the inner
            // failure path; other exceptions pass out unchanged.
            try { Label.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Label", e.FailurePath); }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion
    #endregion TaggedLabelBase

    #region MessageAndStructureDescriptors

    internal class TaggedOnuLinkQueueLabelDescriptor : StructureDescriptor<TaggedOnuLinkQueueLabel>
    {
        /// <summary>
        /// The name, display name and description are what the framework shows for this structure.
        /// </summary>
        public TaggedOnuLinkQueueLabelDescriptor() :
            base(
                "TaggedOnuLinkQueueLabel",
                "Tagged ONU Link Queue Label",
                "A tagged ONU logical link queue label",
                Categories.Misc,
                null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return
                new IFieldDescriptor[]
                {
                    new TaggedOnuLinkQueueLabel_LabelFieldDescriptor()
                };
        }
    }

    internal class TaggedOnuLinkQueueLabel_LabelFieldDescriptor :
        FieldDescriptor<OnuLinkQueueLabel, TaggedOnuLinkQueueLabel>
    {
        public TaggedOnuLinkQueueLabel_LabelFieldDescriptor()
            : base("Label", "Label", "The ONU logical link queue in question")
        { }

        /// <summary>
        /// The value is set through the Label property, so null throws and a different object
        /// raises PropertyChanged.
        /// </summary>
        public override OnuLinkQueueLabel GetValue(TaggedOnuLinkQueueLabel parent) { return parent.Label; }
        public override void SetValue(TaggedOnuLinkQueueLabel parent, OnuLinkQueueLabel value) { parent.Label = value; }
    }
    #endregion
}
