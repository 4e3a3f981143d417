/*
 * A tagged label fixed to the OltDest tag that carries a 16-bit destination ID. The packed form is
 * the base part followed by DestID, and UnpackClassifiedFields reads the ID back from the same
 * position. GetSpecificByteLength reports those 2 bytes. Two labels are equal when their base
 * parts and DestID values match.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedOltDestLabel : TaggedLabelBase, IEquatable<TaggedOltDestLabel>
    {
        private ushort destID;

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            set
            {
                // Any value other than OltDest throws MessageFrameworkOperationException, so
                // setting Tag from outside cannot change this label's kind.
                if (value != TaggedLabel.OltDest)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltDest");
            }
        }

        public TaggedOltDestLabel()
            : base()
        {
            this.destID = 0;
            this.Tag = TaggedLabel.OltDest;
        }

        public TaggedOltDestLabel(ushort destID)
            : this()
        {
            this.DestID = destID;
        }

        #region Equatable interface
        public bool Equals(TaggedOltDestLabel other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                return this.DestID.Equals(other.DestID);
            }

            return false;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if ((object)other != null && typeof(TaggedOltDestLabel).IsAssignableFrom(other.GetType()))
                return Equals((TaggedOltDestLabel)other);

            return false;
        }
        #endregion

        /// <summary>
        /// The base part is written first, then DestID, the order UnpackClassifiedFields expects
        /// after the base has been read.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // BinaryWriter writes the ushort as 2 little-endian bytes, so a DestID of 0x0102 goes
            // out as 02 01.
            writer.Write(this.DestID);
        }

        public TaggedOltDestLabel CloneSpecific()
        {
            // The tag comes from the default constructor, so only DestID is copied; a ushort
            // assignment copies the value completely.
            TaggedOltDestLabel newMessage = new TaggedOltDestLabel();
            newMessage.DestID = this.DestID;
            return newMessage;
        }
        /// <summary>
        /// 2 bytes for DestID. Pack and UnpackClassifiedFields must keep that same width for
        /// lengths and parsing to agree.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
