/*
 * A tagged label fixed to the OltApp tag that wraps another tagged label. It holds an application
 * ID plus a nested InnerLabel of any kind, including another OltApp label. Packing, sizing,
 * unpacking, equality and cloning each handle AppID first and then hand the nested label to its
 * own method. The resulting layout is the base part, one AppID byte, then the inner label's full
 * packed form.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedOltAppLabel : TaggedLabelBase, IEquatable<TaggedOltAppLabel>
    {
        private OltAppID appID;

        public OltAppID AppID
        {
            get { return appID; }
            set { appID = value; }
        }

        /// <summary>
        /// Never null: the constructor fills it with a TaggedLabelUnknown and the setter rejects
        /// null. This lets the methods below call into it without checks.
        /// </summary>
        private TaggedLabelBase innerLabel;

        public TaggedLabelBase InnerLabel
        {
            get { return innerLabel; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                innerLabel = value;
            }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            set
            {
                if (value != TaggedLabel.OltApp)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltApp");
            }
        }

        public TaggedOltAppLabel()
            : base()
        {
            this.appID = default(OltAppID);
            this.innerLabel = new TaggedLabelUnknown();
            this.Tag = TaggedLabel.OltApp;
        }

        public TaggedOltAppLabel(OltAppID appID, TaggedLabelBase innerLabel)
            : this()
        {
            this.AppID = appID;
            this.InnerLabel = innerLabel;
        }

        #region Equatable interface
        public bool Equals(TaggedOltAppLabel other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                // Both the AppID and the nested label must match. The inner comparison resolves to
                // the nested label's own Equals(TaggedLabelBase) override, so labels of different
                // kinds compare unequal.
                return this.AppID.Equals(other.AppID)
                    && this.InnerLabel.Equals(other.InnerLabel);
            }

            return false;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if ((object)other != null && typeof(TaggedOltAppLabel).IsAssignableFrom(other.GetType()))
                return Equals((TaggedOltAppLabel)other);

            return false;
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Only one byte is written, so an AppID whose value does not fit in a byte cannot
            // round-trip through Pack and UnpackClassifiedFields.
            writer.Write((byte)this.AppID);
            this.InnerLabel.Pack(writer);
        }

        public TaggedOltAppLabel CloneSpecific()
        {
            TaggedOltAppLabel newMessage = new TaggedOltAppLabel();
            newMessage.AppID = this.AppID;
            // The nested label is cloned through its own Clone, and nesting of any depth is copied
            // the same way.
            newMessage.InnerLabel = (TaggedLabelBase)this.InnerLabel.Clone();
            return newMessage;
        }
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1;
            // Example: with an inner TaggedOltDestLabel, the total is 1 for AppID plus that inner
            // label's whole GetByteLength, which itself includes its 2-byte DestID.
            length += this.InnerLabel.GetByteLength();
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.AppID = (OltAppID)reader.ReadByte();
            // The nested label is built from the stream by TaggedLabelBase.StaticUnpack and
            // replaces the previous InnerLabel object rather than being read into it.
            this.InnerLabel = TaggedLabelBase.StaticUnpack(reader);
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
