namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using global::Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Wraps a label with its associated tag.
    /// </summary>
    public class TaggedOnuPortLabel : TaggedLabelBase, IEquatable<TaggedOnuPortLabel>
    {
        #region Fields

        /// <summary>
        /// The label.
        /// </summary>
        private PortLabel label;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuPortLabel"/> class. 
        /// </summary>
        public TaggedOnuPortLabel()
        {
            // Start with an empty label so Label is never null and packing always writes the 8
            // label bytes.
            this.label = new PortLabel();
            // The tag is fixed to OnuPort; the overriding setter rejects any other value.
            this.Tag = TaggedLabel.OnuPort;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuPortLabel"/> class.
        /// </summary>
        /// <param name="label">
        /// The label.
        /// </param>
        public TaggedOnuPortLabel(PortLabel label)
            : this()
        {
            this.Label = label;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <exception cref="ArgumentNullException">If an attempt is made to set this property null.</exception>
        public PortLabel Label
        {
            get
            {
                return this.label;
            }

            set
            {
                // This runs before the null check, so assigning null when the label is already
                // null would return silently. In practice the constructor never leaves it null.
                if (value == this.Label)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.label = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Label"));
            }
        }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <exception cref="MessageFrameworkOperationException">If an attempt is made to change the tag.</exception>
        public override TaggedLabel Tag
        {
            get
            {
                return base.Tag;
            }

            set
            {
                // Only OnuPort is accepted, and it is stored in the base tag.
                if (value != TaggedLabel.OnuPort)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuPort");
                }

                base.Tag = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns whether this object is equal to another.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if the objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(TaggedOnuPortLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // This compares the base fields first, then the labels by value.
            return base.Equals(other) && this.Label.Equals(other.Label);
        }

        /// <summary>
        /// Returns whether this object is equal to another.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if the objects are equal; otherwise, false.
        /// </returns>
        public override bool Equals(TaggedLabelBase other)
        {
            return other != null && typeof(TaggedOnuPortLabel).IsAssignableFrom(other.GetType())
                   && this.Equals((TaggedOnuPortLabel)other);
        }

        /// <summary>
        /// Packs this object to a writer.
        /// </summary>
        /// <param name="writer">
        /// The writer to pack to.
        /// </param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The base header comes first, followed by the label bytes.
            base.Pack(writer);

            this.Label.Pack(writer);
        }
        #endregion

        #region Methods

        public TaggedOnuPortLabel CloneSpecific()
        {
            var ret = new TaggedOnuPortLabel();

            // The label is cloned so the copy does not share the mutable label with the source.
            ret.Label = this.Label.Clone();
            
            return ret;
        }
        
        protected override int GetSpecificByteLength()
        {
            var ret = 0;
            // The packed label is counted as a fixed 8 bytes. Keep this in step with what
            // PortLabel.Pack writes.
            ret += 8;
            return ret;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing label instance, so listeners on Label get no change
                // notification.
                this.Label.Unpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                // The failure path is prefixed with "Label" so nested errors show where they
                // occurred.
                throw new MessageUnpackException("Label", mue.FailurePath);
            }
        }
        #endregion

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Structure descriptor class for the TaggedOnuPortLabel structure.
    /// </summary>
    internal class TaggedOnuPortLabelDescriptor : StructureDescriptor<TaggedOnuPortLabel>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuPortLabelDescriptor"/> class.
        /// </summary> 
        public TaggedOnuPortLabelDescriptor()
            : base(
                "TaggedOnuPortLabel", 
                "Tagged ONU Port Label", 
                "An ONU tagged port label", 
                Categories.Misc)
        {
        }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <returns>
        /// The fields of this structure.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only the label is exposed to tools; the tag is fixed by the type.
            return new IFieldDescriptor[] { new TaggedOnuPortLabel_LabelFieldDescriptor() };
        }

        #endregion
    }

    /// <summary>
    /// Defines the Label field descriptor.
    /// </summary>
    internal class TaggedOnuPortLabel_LabelFieldDescriptor : FieldDescriptor<PortLabel, TaggedOnuPortLabel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuPortLabel_LabelFieldDescriptor"/> class.
        /// </summary>
        public TaggedOnuPortLabel_LabelFieldDescriptor()
            : base("Label", "Label", "The ONU port in question")
        {
        }

        /// <summary>
        /// Gets the field's value from a structure.
        /// </summary>
        /// <param name="parent">
        /// The structure to get the value from.
        /// </param>
        /// <returns>
        /// The data.
        /// </returns>
        public override PortLabel GetValue(TaggedOnuPortLabel parent)
        {
            return parent.Label;
        }

        /// <summary>
        /// Sets the field's value on a structure.
        /// </summary>
        /// <param name="parent">
        /// The structure to set the value on.
        /// </param>
        /// <param name="value">
        /// The data to set.
        /// </param>
        public override void SetValue(TaggedOnuPortLabel parent, PortLabel value)
        {
            // Passing null here throws ArgumentNullException from the property setter.
            parent.Label = value;
        }
    }
}
