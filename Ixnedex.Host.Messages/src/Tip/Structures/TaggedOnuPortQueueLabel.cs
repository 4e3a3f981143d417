using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Tagged ONU port queue label. Includes the ONU port queue label.
    /// </summary>
    public class TaggedOnuPortQueueLabel : TaggedLabelBase, IEquatable<TaggedOnuPortQueueLabel> {
        /// <summary>
        /// Always non-null: seeded in the constructor and the setter rejects null.
        /// </summary>
        OnuPortQueueLabel label;
        // Includes information to identify the ONU port queue on the OLT in question.
        public OnuPortQueueLabel Label {
            get { return label; }
            set {
                if (value == Label) return;
                if (value == null) throw new ArgumentNullException();
                label = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Label"));
            }
        }

        public override TaggedLabel Tag {
            get {
                return base.Tag;
            }
            // The tag is fixed for this subtype; setting any other tag throws and setting the same
            // tag does nothing.
            set {
                if (value != TaggedLabel.OnuPortQueue)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuPortQueue");
            }
        }

        public TaggedOnuPortQueueLabel() {
            label = new OnuPortQueueLabel();
            // Sets the base tag directly, because the overridden setter stores nothing.
            base.Tag = TaggedLabel.OnuPortQueue;
        }

        public TaggedOnuPortQueueLabel(OnuPortQueueLabel label)
            : this() {
            Label = label;
        }

        #region IEquatable<TaggedOnuPortQueueLabel> Members

        public bool Equals(TaggedOnuPortQueueLabel other) {
            if (other == null) return false;
            // The base comparison covers the tag, then the queue label is compared.
            return base.Equals(other) && Label.Equals(other.Label);
        }

        #endregion // IEquatable<TaggedOnuPortQueueLabel> Members

        public override bool Equals(TaggedLabelBase other) {
            if (other == null) return false;
            // Labels of another tagged type are never equal to this one, even with matching bytes.
            if (!typeof(TaggedOnuPortQueueLabel).IsAssignableFrom(other.GetType())) return false;
            return Equals((TaggedOnuPortQueueLabel)other);
        }

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer) {
            // The tag is written first, then the queue label.
            base.Pack(writer);
            Label.Pack(writer);
        }

        #endregion // IBytePackable Members

        #region ICloneable Members

        public TaggedOnuPortQueueLabel CloneSpecific() {
            TaggedOnuPortQueueLabel cloned = new TaggedOnuPortQueueLabel();
            // The new instance already carries the OnuPortQueue tag from its constructor, so only
            // the label is copied.
            cloned.Label = Label.Clone();
            return cloned;
        }

        #endregion ICloneable Members

        #region IHasByteLength Members

        protected override int GetSpecificByteLength() {
            int totalLength = 0;
            // The queue label is counted as a fixed 10 bytes after the tag.
            totalLength += 10;
            return totalLength;
        }

        #endregion // IHasByteLength Members

        /// <summary>
        /// Called after the tag has been read, so only the label bytes remain for this subtype.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                Label.Unpack(reader);
            } catch (MessageUnpackException e) {
                throw new MessageUnpackException("Label", e.FailurePath);
            }
        }

        public override Object Clone() {
            return CloneSpecific();
        }
    }
}
