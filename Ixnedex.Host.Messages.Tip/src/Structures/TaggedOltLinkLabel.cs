/*
 * A tagged label fixed to the OltLink tag whose payload is a MAC address. Its layout and behaviour
 * match TaggedOltLabel: the base part followed by the address, counted as 6 bytes. Only the tag
 * differs. Label is never null, because the constructor supplies a new MacAddress and the setter
 * rejects null.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedOltLinkLabel : TaggedLabelBase, IEquatable<TaggedOltLinkLabel>
    {
        private MacAddress label;

        public MacAddress Label
        {
            get { return label; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                label = value;
            }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            set
            {
                // Any value other than OltLink throws MessageFrameworkOperationException.
                if (value != TaggedLabel.OltLink)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltLink");
            }
        }

        public TaggedOltLinkLabel()
            : base()
        {
            this.label = new MacAddress();
            this.Tag = TaggedLabel.OltLink;
        }

        public TaggedOltLinkLabel(MacAddress label)
            : this()
        {
            this.Label = label;
        }

        #region Equatable interface
        public bool Equals(TaggedOltLinkLabel other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                return this.Label.Equals(other.Label);
            }

            return false;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            // A TaggedOltLabel holding the same address is not equal to this label, because this
            // type check fails first.
            if ((object)other != null && typeof(TaggedOltLinkLabel).IsAssignableFrom(other.GetType()))
                return Equals((TaggedOltLinkLabel)other);

            return false;
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            // The address follows the base part, the position UnpackClassifiedFields reads it
            // from.
            this.Label.Pack(writer);
        }

        public TaggedOltLinkLabel CloneSpecific()
        {
            TaggedOltLinkLabel newMessage = new TaggedOltLinkLabel();
            // The address is copied through MacAddress.Clone; the tag comes from the default
            // constructor.
            newMessage.Label = this.Label.Clone();
            return newMessage;
        }
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // 6 bytes are counted for the address. This must agree with what Label.Pack and
            // Label.Unpack handle.
            length += 6;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // The address is read through the existing Label object's Unpack rather than by
            // creating a new MacAddress.
            this.Label.Unpack(reader);
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
