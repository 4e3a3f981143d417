/*
 * A tagged label fixed to the LueStatID tag that carries a 32-bit statistic index. Pack writes the
 * base part and then StatID, and UnpackClassifiedFields reads the index back from the same
 * position. GetSpecificByteLength reports the 4 bytes that field adds. Equality needs equal base
 * parts and equal StatID values.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedLueStatIDLabel : TaggedLabelBase, IEquatable<TaggedLueStatIDLabel>
    {
        private uint statID;

        public uint StatID
        {
            get { return statID; }
            set { statID = value; }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            // Only validates. Any value other than LueStatID throws
            // MessageFrameworkOperationException, and the setter itself stores nothing.
            set
            {
                if (value != TaggedLabel.LueStatID)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from LueStatID");
            }
        }

        public TaggedLueStatIDLabel()
            : base()
        {
            this.statID = 0;
            // Assigned through base.Tag because the overriding setter above only checks the value.
            base.Tag = TaggedLabel.LueStatID;
        }

        public TaggedLueStatIDLabel(uint statID)
            : this()
        {
            this.StatID = statID;
        }

        #region Equatable interface
        public bool Equals(TaggedLueStatIDLabel other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                return this.StatID.Equals(other.StatID);
            }

            return false;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if ((object)other != null && typeof(TaggedLueStatIDLabel).IsAssignableFrom(other.GetType()))
                return Equals((TaggedLueStatIDLabel)other);

            return false;
        }
        #endregion

        /// <summary>
        /// Order matters: the base part comes first, then the 4-byte StatID, the same order
        /// UnpackClassifiedFields reads after the base.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            writer.Write(this.StatID);
        }

        public TaggedLueStatIDLabel CloneSpecific()
        {
            // The default constructor already sets the LueStatID tag, so only StatID needs
            // copying.
            TaggedLueStatIDLabel newMessage = new TaggedLueStatIDLabel();
            newMessage.StatID = this.StatID;
            return newMessage;
        }
        /// <summary>
        /// 4 bytes for the uint StatID. BinaryWriter.Write(uint) emits exactly that many,
        /// little-endian, so 1 is packed as 01 00 00 00.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 4;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.StatID = reader.ReadUInt32();
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
