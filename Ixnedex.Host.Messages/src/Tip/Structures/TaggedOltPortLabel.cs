using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Tagged label whose tag is fixed to OltPort and whose payload is an 8-byte port label.
    /// </summary>
    public class TaggedOltPortLabel : TaggedLabelBase, IEquatable<TaggedOltPortLabel>
    {
        public TaggedOltPortLabel() : base()
        {
            label = new Utilities.PortLabel();
            
            // The base property is written directly because the override below discards every
            // assignment.
            base.Tag = TaggedLabel.OltPort;
        }
        public TaggedOltPortLabel(Utilities.PortLabel label) : this()
        {
            this.Label = label;
        }

        Utilities.PortLabel label;
        /// <summary>
        /// Gets or sets the OLT port in question
        /// </summary>
        public Utilities.PortLabel Label
        {
            get { return label; }
            set {
                if (value == (this.Label)) { return; }
                if (value == (null)) { throw new System.ArgumentNullException(); }
                label = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Label"));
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
                // OltPort is accepted but not stored, since the base already holds it; any other
                // value throws.
                if (value != TaggedLabel.OltPort)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltPort");
            }
        }

        #region IEquatable<TaggedOltPortLabel> Members

        public bool Equals(TaggedOltPortLabel other)
        {
            if (other == null)
                return false;
            
            return base.Equals(other)
                && Label.Equals(other.Label);
        }

        #endregion
        
        public override bool Equals(TaggedLabelBase other)
        {
            // Subtypes also match, and then the typed comparison decides.
            return (other != null)
                && typeof(TaggedOltPortLabel).IsAssignableFrom(other.GetType())
                && Equals((TaggedOltPortLabel)other);
        }

        /// <summary>
        /// Serialise the structure into the given binary stream
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The base writes the tag first so StaticUnpack can choose this type before the label
            // bytes.
            base.Pack(writer);
            Label.Pack(writer);
        }

        /// <summary>
        /// Create a copy of this structure, initialised to its current value
        /// </summary>
        public TaggedOltPortLabel CloneSpecific()
        {
            // The new instance sets its own tag in the constructor, so only the label needs
            // copying.
            var result = new TaggedOltPortLabel();
            result.Label = Label.Clone();
            return result;
        }

        /// <summary>
        /// The length of this structure when serialised
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int count = 0;
            
            // Added to the base's tag length to make up the total.
            count += 8; // PortLabel is always 8 bytes
            
            return count;
        }

        /// <summary>
        /// Construct the element's specialised fields using the values from a binary stream
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                // Only the label is read here; the tag has already been consumed to select this
                // type.
                Label.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Label");
            }
        }

        /// <summary>
        /// Create a copy of this message, initialised to its current value
        /// </summary>
        override public object Clone()
        {
            return CloneSpecific();
        }
    }
}
