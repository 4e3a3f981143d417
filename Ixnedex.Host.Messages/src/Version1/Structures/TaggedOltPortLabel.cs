/*
 * Represents a tagged label whose tag is fixed to OltPort and whose body is a single port label,
 * plus descriptors that expose that label by name. The base type handles the tag. Here, Pack
 * appends the label after the base fields, GetSpecificByteLength adds its 8 bytes, and
 * UnpackClassifiedFields reads it back into the existing label object. Equality needs both the
 * base part and the label to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures {
    public class TaggedOltPortLabel : TaggedLabelBase, IEquatable<TaggedOltPortLabel> {
        private PortLabel label;

        public TaggedOltPortLabel() {
            this.label = new PortLabel();

            // Set through the base setter because the override below discards the value.
            base.Tag = TaggedLabel.OltPort;
        }

        public TaggedOltPortLabel(PortLabel label)
            : this() {
            this.Label = label;
        }

        public PortLabel Label {
            get { return this.label; }
            set {
                if(object.ReferenceEquals(value, this.Label)) return;
                // A null label is refused so Pack, Equals and Clone can always use it.
                if(object.ReferenceEquals(value, null)) throw new ArgumentNullException();
                this.label = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Label"));
            }
        }

        public override TaggedLabel Tag {
            get { return base.Tag; }
            set {
                // Assigning OltPort is a no-op and anything else throws, which keeps the tag tied
                // to this type.
                if(value != TaggedLabel.OltPort) {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltPort");
                }
            }
        }

        public bool Equals(TaggedOltPortLabel other) {
            if(object.ReferenceEquals(other, null)) return false;
            return base.Equals(other)
                && this.Label.Equals(other.Label)
                ;
        }

        public override bool Equals(TaggedLabelBase other) {
            // Any TaggedLabelBase that is not a TaggedOltPortLabel or a subclass of one compares
            // unequal.
            return !object.ReferenceEquals(other, null) && typeof(TaggedOltPortLabel).IsAssignableFrom(other.GetType()) && this.Equals((TaggedOltPortLabel)other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            this.Label.Pack(writer);
        }

        public TaggedOltPortLabel CloneSpecific() {
            TaggedOltPortLabel result = new TaggedOltPortLabel();
            // Deep-copies the label; the tag comes from the constructor.
            result.Label = (PortLabel)this.Label.Clone();
            return result;
        }

        protected override int GetSpecificByteLength() {
            int result = 0;
            result += 8;
            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader) {
            // Inner failure paths are prefixed with "Label".
            try { this.Label.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("Label", ex.FailurePath); }
        }

        public override object Clone() {
            return this.CloneSpecific();
        }
    }

    internal class TaggedOltPortLabelDescriptor : StructureDescriptor<TaggedOltPortLabel> {
        public TaggedOltPortLabelDescriptor()
            : base("TaggedOltPortLabel", "Tagged OLT Port Label", "An OLT tagged port label", Categories.Misc) 
        {}

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] { 
                new TaggedOltPortLabel_LabelFieldDescriptor()
            };
        }
    }

    internal class TaggedOltPortLabel_LabelFieldDescriptor : FieldDescriptor<PortLabel, TaggedOltPortLabel> {
        public TaggedOltPortLabel_LabelFieldDescriptor()
            : base("Label", "Label", "The OLT port in question") { }

        /// <summary>
        /// Returns the live label, so changes made to it alter the parent without raising the
        /// parent's PropertyChanged.
        /// </summary>
        public override PortLabel GetValue(TaggedOltPortLabel parent) {
            return parent.Label;
        }

        public override void SetValue(TaggedOltPortLabel parent, PortLabel value) {
            parent.Label = value;
        }
    }
}
