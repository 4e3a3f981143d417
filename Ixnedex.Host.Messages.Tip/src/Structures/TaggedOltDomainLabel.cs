/*
 * A tagged label fixed to the OltDomain tag that carries a 16-bit domain ID. It has the same shape
 * as the destination label, and only the tag and the meaning of the number differ. Pack appends
 * DomainID after the base part, and UnpackClassifiedFields reads it from that position.
 * GetSpecificByteLength counts 2 bytes, and equality compares the base parts and DomainID.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedOltDomainLabel : TaggedLabelBase, IEquatable<TaggedOltDomainLabel>
    {
        private ushort domainID;

        public ushort DomainID
        {
            get { return domainID; }
            set { domainID = value; }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            set
            {
                // Rejects any value other than OltDomain with MessageFrameworkOperationException,
                // keeping the label's kind fixed.
                if (value != TaggedLabel.OltDomain)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltDomain");
            }
        }

        public TaggedOltDomainLabel()
            : base()
        {
            this.domainID = 0;
            this.Tag = TaggedLabel.OltDomain;
        }

        public TaggedOltDomainLabel(ushort domainID)
            : this()
        {
            this.DomainID = domainID;
        }

        #region Equatable interface
        public bool Equals(TaggedOltDomainLabel other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                return this.DomainID.Equals(other.DomainID);
            }

            return false;
        }

        /// <summary>
        /// A TaggedOltDestLabel with the same number is not equal to this label, because the type
        /// check fails and false is returned before any field comparison.
        /// </summary>
        public override bool Equals(TaggedLabelBase other)
        {
            if ((object)other != null && typeof(TaggedOltDomainLabel).IsAssignableFrom(other.GetType()))
                return Equals((TaggedOltDomainLabel)other);

            return false;
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // Written as 2 little-endian bytes after the base part, so a DomainID of 5 appends 05
            // 00.
            writer.Write(this.DomainID);
        }

        public TaggedOltDomainLabel CloneSpecific()
        {
            TaggedOltDomainLabel newMessage = new TaggedOltDomainLabel();
            newMessage.DomainID = this.DomainID;
            return newMessage;
        }
        /// <summary>
        /// 2 bytes for the ushort DomainID, matching ReadUInt16 in UnpackClassifiedFields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.DomainID = reader.ReadUInt16();
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
