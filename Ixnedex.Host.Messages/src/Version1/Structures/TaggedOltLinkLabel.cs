/*
 * Defines a tagged label whose tag is fixed at OltLink and whose payload is a single LogLink, plus
 * the descriptors that expose that label to the message framework. The constructor sets the tag
 * and supplies a default label, so Label starts non-null, and the Label setter rejects null. Pack
 * writes the base part and then the label. GetSpecificByteLength and UnpackClassifiedFields
 * override the base class to cover only the label's bytes.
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
    /// The OLT link in question
    /// </summary>
    public class TaggedOltLinkLabel : TaggedLabelBase, IEquatable<TaggedOltLinkLabel>
    {
        #region Private Fields
        private LogLink label;
        #endregion
        #region Constructors
        /// <summary>
        /// Stores the tag through base.Tag, which bypasses this class's Tag setter, since that
        /// setter never stores anything. The default LogLink keeps Label non-null from the start.
        /// </summary>
        public TaggedOltLinkLabel() :
            base()
        {
            label = new LogLink();
            base.Tag = TaggedLabel.OltLink;
        }

        public TaggedOltLinkLabel(LogLink label) : this()
        {
            this.Label = label;
        }
        #endregion
        #region Public Properties

        public LogLink Label
        {
            get
            {
                return label;
            }

            set
            {
                // Assigning the same reference does nothing and raises no event. Null is rejected
                // so that Pack, Equals and CloneSpecific can use Label without checks.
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

            // Accepts OltLink without effect and throws for any other value, so the tag cannot
            // change after construction.
            set
            {
                if (value != TaggedLabel.OltLink)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltLink");
            }
        }
        #endregion

        #region Equality
        public bool Equals(TaggedOltLinkLabel other)
        {
            if (ReferenceEquals(other, null))
                return false;
            // Both the base part and the label must match.
            return
                base.Equals(other) &&
                this.Label.Equals(other.Label);
        }
       
        /// <summary>
        /// Uses IsAssignableFrom, so instances of types derived from TaggedOltLinkLabel also reach
        /// the typed comparison. Null or any other type is unequal.
        /// </summary>
        public override bool Equals(TaggedLabelBase other)
        {
            if (other == null || !typeof(TaggedOltLinkLabel).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((TaggedOltLinkLabel)other);
        }

        #endregion
        
        #region IPackable
        /// <summary>
        /// Writes the base part first and then the label. This order must match what the unpack
        /// path reads.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            this.Label.Pack(writer);
        }
        #endregion

        #region Cloning
        /// <summary>
        /// Gives the copy its own label from Label.Clone() instead of sharing the reference.
        /// </summary>
        public TaggedOltLinkLabel CloneSpecific()
        {
            return new TaggedOltLinkLabel()
            {
                Label = this.Label.Clone()
            };
        }
        #endregion

        /// <summary>
        /// A constant 10 bytes for the LogLink. If LogLink's packed size changes, this value must
        /// change with it.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;

            // LogLink
            length += 10;

            return length;
        }

        /// <summary>
        /// Catches only MessageUnpackException and rethrows it as a new one that names Label and
        /// carries the inner failure path. Other exception types pass through unchanged.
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
    internal class TaggedOltLinkLabelDescriptor : StructureDescriptor<TaggedOltLinkLabel>
    {
        public TaggedOltLinkLabelDescriptor()
            : base(
                "TaggedOltLinkLabel",
                "Tagged OLT Link Label",
                "An OLT tagged link label",
                Categories.Misc,
                null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new TaggedOltLinkLabel_LabelFieldDescriptor(),
                };
        }
    }
    #endregion

    #region FieldDescriptors
    /// <summary>
    /// Field descriptor for the framework. SetValue goes through the Label property, so a null
    /// value throws there.
    /// </summary>
    internal class TaggedOltLinkLabel_LabelFieldDescriptor : FieldDescriptor<LogLink, TaggedOltLinkLabel>
    {
        public TaggedOltLinkLabel_LabelFieldDescriptor()
            : base(
                "Label",
                "Label",
                "The OLT link in question")
        {
        }

        public override LogLink GetValue(TaggedOltLinkLabel parent)
        {
            return parent.Label;
        }

        public override void SetValue(TaggedOltLinkLabel parent, LogLink value)
        {
            parent.Label = value;
        }
    }
    #endregion

}
