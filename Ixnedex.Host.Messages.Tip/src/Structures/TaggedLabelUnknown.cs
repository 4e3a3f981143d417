/*
 * A tagged label with no payload of its own. Its packed form is only the base part, unpacking
 * reads nothing extra, and two instances are equal exactly when the base comparison says so.
 * Unlike the fixed-tag labels beside it, it does not override Tag, so its tag is not locked to one
 * value.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedLabelUnknown : TaggedLabelBase, IEquatable<TaggedLabelUnknown>
    {
        public TaggedLabelUnknown()
            : base()
        {
            // Starts with the Empty tag. No Tag override restricts later assignments, which is why
            // CloneSpecific has to copy the tag explicitly.
            this.Tag = TaggedLabel.Empty;
        }

        #region Equatable interface
        public bool Equals(TaggedLabelUnknown other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if ((object)other != null && typeof(TaggedLabelUnknown).IsAssignableFrom(other.GetType()))
                return Equals((TaggedLabelUnknown)other);

            return false;
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// The clone keeps this instance's tag.
        /// </summary>
        public TaggedLabelUnknown CloneSpecific()
        {
            TaggedLabelUnknown newMessage = new TaggedLabelUnknown();
            newMessage.Tag = Tag;
            return newMessage;
        }
        /// <summary>
        /// Zero specific bytes, which matches Pack and UnpackClassifiedFields adding nothing beyond
        /// the base part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
