/*
 * A tagged label whose tag is fixed at OnuLink and whose payload is one LogLink. The constructor
 * sets the base Tag once, and the Tag override then rejects any other value. Pack writes the base
 * part before the link. UnpackClassifiedFields reads only the link, and GetSpecificByteLength
 * counts only that link.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class TaggedOnuLinkLabel : TaggedLabelBase, IEquatable<TaggedOnuLinkLabel>
    {
        #region Fields

        private LogLink label;

        #endregion Fields

        #region Constructors

        public TaggedOnuLinkLabel()
        {
            label = new LogLink();
            // Written to the base directly, because the override's setter stores nothing;
            // assigning OnuLink through this.Tag would leave the tag unset.
            base.Tag = TaggedLabel.OnuLink;
        }

        public TaggedOnuLinkLabel(LogLink label)
            : this()
        {
            Label = label;
        }

        #endregion Constructors

        #region Public Properties

        public LogLink Label
        {
            get { return label; }
            set
            {
                if (value == Label) return;
                if (value == null) throw new ArgumentNullException();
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
                // Assigning OnuLink is accepted but stores nothing; any other value throws
                // MessageFrameworkOperationException.
                if (value != TaggedLabel.OnuLink) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLink");
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Both the base comparison and the link comparison must hold; null returns false.
        /// </summary>
        public bool Equals(TaggedOnuLinkLabel other)
        {
            if (other == null) return false;
            return base.Equals(other)
                   && Label.Equals(other.Label);
        }

        /// <summary>
        /// Accepts any TaggedLabelBase whose runtime type is TaggedOnuLinkLabel or a type derived
        /// from it, then defers to the typed Equals. Other label types and null give false.
        /// </summary>
        public override bool Equals(TaggedLabelBase other)
        {
            return other != null
                   && typeof(TaggedOnuLinkLabel).IsAssignableFrom(other.GetType())
                   && Equals((TaggedOnuLinkLabel)other);
        }

        #region MessagePartBase Overrides

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            Label.Pack(writer);
        }
        #endregion

        #endregion Public Methods

        #region Clone Methods

        /// <summary>
        /// A new instance already has Tag set to OnuLink, so only the Label needs copying, through
        /// LogLink.Clone.
        /// </summary>
        public TaggedOnuLinkLabel CloneSpecific()
        {
            var result = new TaggedOnuLinkLabel();
            result.Label = Label.Clone();
            return result;
        }

        #endregion Clone Methods

        #region TaggedLabelBase Implementation

        /// <summary>
        /// Only the LogLink payload is counted here, as a fixed 10 bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += 10;
            return length;
        }

        /// <summary>
        /// A MessageUnpackException from LogLink.Unpack is rethrown with Label added to its failure
        /// path; other exception types pass through.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try { Label.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Label", e.FailurePath); }
        }

        #region ICloneable Members

        /// <summary>
        /// Returns the typed copy from CloneSpecific as object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion ICloneable Members

        #endregion TaggedLabelBase Implementation
    }
}
