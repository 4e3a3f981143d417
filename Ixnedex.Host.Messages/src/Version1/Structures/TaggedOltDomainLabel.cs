/*
 * Implements the OltDomain variant of a tagged label, carrying a single 16-bit domain ID after
 * whatever the base writes. The constructor fixes the base tag to OltDomain, and the Tag override
 * refuses any other value. Pack writes the domain ID after the base part, UnpackClassifiedFields
 * reads it back, and GetSpecificByteLength reports its two bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.Fields;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class TaggedOltDomainLabel : TaggedLabelBase, IEquatable<TaggedOltDomainLabel>
    {
        public TaggedOltDomainLabel() {
            this.domainID = 0;
            // Set through base so that the override's setter, which stores nothing, is bypassed.
            base.Tag = TaggedLabel.OltDomain;
        }

        public TaggedOltDomainLabel(ushort domainID) : this() {
            this.DomainID = domainID;
        }

        private ushort domainID;
        public ushort DomainID {
            get {
                return this.domainID; }
            set {
                // An unchanged value returns early without raising a change notification.
                if (value == this.DomainID)
                    return;
                else {
                    this.domainID = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
                }
            }
        }

        public override TaggedLabel Tag {
            get {
                return base.Tag;
            }
            set {
                // The setter never stores anything: OltDomain is silently accepted and any other
                // value throws.
                if (value != TaggedLabel.OltDomain)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltDomain");
            }
        }

        public bool Equals(TaggedOltDomainLabel other) {
            if (other == null)
                return false;

            return base.Equals(other)
                && this.DomainID.Equals(other.DomainID);
        }

        public override bool Equals(TaggedLabelBase other) {
            // A null or another label variant returns false instead of failing the cast.
            if (other == null || !typeof(TaggedOltDomainLabel).IsAssignableFrom(other.GetType()))
                return false;

            return this.Equals((TaggedOltDomainLabel)other);
        }


        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            writer.Write(this.DomainID);
        }

        public TaggedOltDomainLabel CloneSpecific() {
            var toReturn = new TaggedOltDomainLabel();
            toReturn.DomainID = this.DomainID;

            return toReturn;
        }

        protected override int GetSpecificByteLength() {
            int toReturn = 0;
            // Two bytes for the ushort domain ID written by Pack.
            toReturn += 2;

            return toReturn;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                // A read failure, such as a stream with fewer than two bytes left, is rethrown as
                // MessageUnpackException naming DomainID.
                this.DomainID = reader.ReadUInt16();
            }
            catch (Exception) {
                throw new MessageUnpackException("DomainID");
            }
        }

        public override object Clone() {
            return this.CloneSpecific();
        }

    }
}
