/*
 * A tagged label fixed to the Olt tag whose payload is a MAC address. The label always holds a
 * MacAddress object, starting with a new one and never accepting null. Because of that, Pack,
 * UnpackClassifiedFields, Equals and CloneSpecific call straight into it. The packed form is the
 * base part followed by the address, counted as 6 bytes by GetSpecificByteLength.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TaggedOltLabel : TaggedLabelBase, IEquatable<TaggedOltLabel>
    {
        private MacAddress label;

        public MacAddress Label
        {
            get { return label; }
            set
            {
                // Null is refused so that the methods below can use Label without their own
                // checks.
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
                // Any value other than Olt throws MessageFrameworkOperationException.
                if (value != TaggedLabel.Olt)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Olt");
            }
        }

        public TaggedOltLabel()
            : base()
        {
            this.label = new MacAddress();
            this.Tag = TaggedLabel.Olt;
        }

        public TaggedOltLabel(MacAddress label)
            : this()
        {
            this.Label = label;
        }

        #region Equatable interface
        public bool Equals(TaggedOltLabel other)
        {
            if ((object)other == null)
                return false;

            if (base.Equals(other))
            {
                // Equality of the address is delegated to MacAddress.Equals once the base parts
                // match.
                return this.Label.Equals(other.Label);
            }

            return false;
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if ((object)other != null && typeof(TaggedOltLabel).IsAssignableFrom(other.GetType()))
                return Equals((TaggedOltLabel)other);

            return false;
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
    
            this.Label.Pack(writer);
        }

        public TaggedOltLabel CloneSpecific()
        {
            TaggedOltLabel newMessage = new TaggedOltLabel();
            // The address goes through MacAddress.Clone rather than being assigned directly from
            // this label.
            newMessage.Label = this.Label.Clone();
            return newMessage;
        }
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // 6 bytes are counted for the address. This must agree with what Label.Pack writes and
            // Label.Unpack reads, or lengths and parsing will differ.
            length += 6;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // The address is read through the existing Label object's Unpack, not by assigning a
            // new MacAddress.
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
