using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Tagged OLT destination label. Includes only a destination ID.
    /// </summary>
    public class TaggedOltDestLabel : TaggedLabelBase, IEquatable<TaggedOltDestLabel> {
        /// <summary>
        /// Defaults to 0 until set or unpacked.
        /// </summary>
        ushort destID;
        public ushort DestID {
            get { return destID; }
            set {
                if (value == DestID) return;
                destID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }

        public override TaggedLabel Tag {
            get {
                return base.Tag;
            }
            // Only OltDest is accepted; any other value throws and the stored tag never changes.
            set {
                if (value != TaggedLabel.OltDest)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltDest");
            }
        }

        public TaggedOltDestLabel() {
            destID = 0;
            // Sets the base tag directly, since the overridden setter discards values.
            base.Tag = TaggedLabel.OltDest;
        }

        public TaggedOltDestLabel(ushort destID)
            : this() {
            DestID = destID;
        }

        #region IEquatable<TaggedOltDestLabel> Members

        public bool Equals(TaggedOltDestLabel other) {
            if (other == null) return false;
            // The tags must match before the destination IDs are compared.
            if (!base.Equals(other)) return false;
            return DestID.Equals(other.DestID);
        }

        #endregion // IEquatable<TaggedOltDestLabel> Members

        public override bool Equals(TaggedLabelBase other) {
            if (other == null) return false;
            // Any label that is not this subtype compares unequal.
            if (!typeof(TaggedOltDestLabel).IsAssignableFrom(other.GetType())) return false;
            return Equals((TaggedOltDestLabel)other);
        }

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            // Written after the tag as two bytes, matching GetSpecificByteLength.
            writer.Write(DestID);
        }

        #endregion // IBytePackable Members

        #region ICloneable Members

        public TaggedOltDestLabel CloneSpecific() {
            // The tag comes from the constructor; only the ID needs copying.
            TaggedOltDestLabel cloned = new TaggedOltDestLabel();
            cloned.DestID = DestID;
            return cloned;
        }

        #endregion ICloneable Members

        #region IHasByteLength Members

        protected override int GetSpecificByteLength() {
            int totalLength = 0;
            // The destination ID is a ushort, so 2 bytes.
            totalLength += 2;
            return totalLength;
        }

        #endregion // IHasByteLength Members

        /// <summary>
        /// Runs once the tag is already consumed, reading just the two-byte ID.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                DestID = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("DestID");
            }
        }

        public override Object Clone() {
            return CloneSpecific();
        }
    }
}
