/*
 * Defines two tagged labels, one carrying an ONU MAC address and one carrying a 32-bit LUE user
 * statistic index. Each sets its tag in the constructor and refuses any other tag afterward. Both
 * follow the same pattern: Pack writes the base part and then the label value,
 * GetSpecificByteLength reports the fixed size of that value, and UnpackClassifiedFields reads it
 * back, turning any failure into a MessageUnpackException named after the field. Equality needs
 * the base comparison to pass and the other object to be the same label type or a subclass.
 * Descriptor classes expose each label value as a named field for generic get and set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    //==========================================================================
    // Custom Types
    //==========================================================================
    #region Structures
    /// <summary>
    /// Container for Onu tagged label -- A list of these labels give a complete context for the instance's action
    /// </summary>
    public class TaggedOnuLabel : TaggedLabelBase, IEquatable<TaggedOnuLabel>
    {
        // Field storage vars
        private MacAddress label;

        //----------------------------------------------------------------------
        // Constructors
        public TaggedOnuLabel()
        {
            // Initialize lists and sub-structures
            this.label = new MacAddress();
            // The tag is set through base.Tag, which bypasses this class's override, so the
            // constructor is the one place where the classifier is assigned.
            base.Tag = TaggedLabel.Onu;
        }

        /// <summary>
        /// Create a TaggedOnuLabel from the given data
        /// </summary>
        public TaggedOnuLabel(MacAddress label)
            : this()
        {
            // Goes through the setter, so a null address throws ArgumentNullException; the
            // MacAddress passed in is stored as given.
            this.Label = label;
        }


        //----------------------------------------------------------------------
        // Fields
        public MacAddress Label
        {
            get { return label; }
            set
            {
                // Assigning the current address again returns without raising PropertyChanged.
                if (value == this.Label) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                this.label = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Label"));
            }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            // Setting Onu again does nothing and never reaches base.Tag; any other value throws,
            // so after construction the tag cannot move away from Onu.
            set { if (value != TaggedLabel.Onu) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from Onu"); } }
        }


        //----------------------------------------------------------------------
        // Comparison
        public bool Equals(TaggedOnuLabel other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // base.Equals runs first, then the addresses are compared with MacAddress.Equals.
            return (base.Equals(other)
                && this.Label.Equals(other.Label));
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // An object of any other label type is never equal, even if it carries the same bytes.
            if (typeof(TaggedOnuLabel).IsAssignableFrom(other.GetType())) { return Equals((TaggedOnuLabel)other); }
            else { return false; }
        }


        //----------------------------------------------------------------------
        // Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The MAC address follows the base part directly; the 6 bytes counted by
            // GetSpecificByteLength have to agree with what MacAddress.Pack writes.
            this.Label.Pack(writer);
        }

        public TaggedOnuLabel CloneSpecific()
        {
            TaggedOnuLabel newStructure = new TaggedOnuLabel();
            // Only Label is taken from this instance; the tag comes from the parameterless
            // constructor.
            newStructure.Label = this.Label.Clone();
            return newStructure;
        }

        /// <summary>
        /// Get the length in bytes of this instance's type-specific data
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // A MAC address is 6 bytes, so the specific length is fixed whatever the content.
            length += 6;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Unpacks into the existing MacAddress object instead of assigning a new one, so the
            // Label setter and its PropertyChanged event are not involved; any failure, such as
            // running out of stream, becomes MessageUnpackException("Label").
            try { this.Label.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Label"); }
        }

        public override object Clone() { return CloneSpecific(); }
    }
    /// <summary>
    /// Container for OLT LUE user stat tagged label -- A list of these labels give a complete context for the instance's action
    /// </summary>
    public class TaggedLueStatIDLabel : TaggedLabelBase, IEquatable<TaggedLueStatIDLabel>
    {
        // Field storage vars
        private UInt32 statID;

        //----------------------------------------------------------------------
        // Constructors
        public TaggedLueStatIDLabel()
        {
            // Initialize lists and sub-structures
            this.statID = 0;
            // Assigns base.Tag directly, the same way as the ONU label, which fixes the classifier
            // to LueStatID.
            base.Tag = TaggedLabel.LueStatID;
        }

        /// <summary>
        /// Create a TaggedLueStatIDLabel from the given data
        /// </summary>
        public TaggedLueStatIDLabel(UInt32 statID)
            : this()
        {
            // statID already starts at 0, so passing 0 hits the setter's early return and raises
            // no PropertyChanged.
            this.StatID = statID;
        }


        //----------------------------------------------------------------------
        // Fields
        public UInt32 StatID
        {
            get { return statID; }
            set
            {
                // An unchanged value returns early, so only a real change raises
                // PropertyChanged("StatID").
                if (value == this.StatID) { return; }

                this.statID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StatID"));
            }
        }

        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            // As with the ONU label, only LueStatID is accepted, and accepting it changes nothing.
            set { if (value != TaggedLabel.LueStatID) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from LueStatID"); } }
        }


        //----------------------------------------------------------------------
        // Comparison
        public bool Equals(TaggedLueStatIDLabel other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            return (base.Equals(other)
                && this.StatID.Equals(other.StatID));
        }

        public override bool Equals(TaggedLabelBase other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            if (typeof(TaggedLueStatIDLabel).IsAssignableFrom(other.GetType())) { return Equals((TaggedLueStatIDLabel)other); }
            else { return false; }
        }


        //----------------------------------------------------------------------
        // Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // BinaryWriter writes the UInt32 as 4 bytes, little-endian; for example StatID 258 is
            // written as 02 01 00 00.
            writer.Write(StatID);
        }

        public TaggedLueStatIDLabel CloneSpecific()
        {
            TaggedLueStatIDLabel newStructure = new TaggedLueStatIDLabel();
            // A plain value copy; the tag comes from the parameterless constructor.
            newStructure.StatID = this.StatID;
            return newStructure;
        }

        /// <summary>
        /// Get the length in bytes of this instance's type-specific data
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 4;
            // A fixed 4 bytes for the UInt32, matching Pack.
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // ReadUInt32 needs 4 bytes and throws EndOfStreamException when fewer are left, which
            // comes out as MessageUnpackException("StatID"); assigning through the setter raises
            // PropertyChanged only when the value read differs from the current one.
            try { this.StatID = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("StatID"); }
        }

        public override object Clone() { return CloneSpecific(); }
    }
    #endregion

    //==========================================================================
    // Custom Type Descriptors
    //==========================================================================
    #region Structure Descriptors
    #region TaggedOnuLabel Descriptors
    /// <summary>
    /// TaggedOnuLabel structure descriptor
    /// </summary>
    internal class TaggedOnuLabelDescriptor : StructureDescriptor<TaggedOnuLabel>
    {
        public TaggedOnuLabelDescriptor()
            : base("TaggedOnuLabel", "Tagged ONU Label", "A tagged ONU label", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Generic code that sets Label through this descriptor goes through the property
            // setter, so a null address is rejected.
            return new IFieldDescriptor[]
            {
                new TaggedOnuLabel_LabelFieldDescriptor(),
            };
        }
    }

    #region TaggedOnuLabel_LabelFieldDescriptor
    /// <summary>
    /// Descriptor for the TaggedOnuLabel structure's
    /// Label field.
    /// </summary>
    internal class TaggedOnuLabel_LabelFieldDescriptor : FieldDescriptor<MacAddress, TaggedOnuLabel>
    {
        public TaggedOnuLabel_LabelFieldDescriptor()
            : base("Label", "Label", "ONU") { }

        public override MacAddress GetValue(TaggedOnuLabel parent)
        {
            return parent.Label;
        }

        public override void SetValue(TaggedOnuLabel parent, MacAddress value)
        {
            parent.Label = value;
        }
    }
    #endregion
    #endregion
    #region TaggedLueStatIDLabel Descriptors
    /// <summary>
    /// TaggedLueStatIDLabel structure descriptor
    /// </summary>
    internal class TaggedLueStatIDLabelDescriptor : StructureDescriptor<TaggedLueStatIDLabel>
    {
        public TaggedLueStatIDLabelDescriptor()
            : base("TaggedLueStatIDLabel", "Tagged Lue Stat I D Label", "A tagged OLT LUE user stat label", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TaggedLueStatIDLabel_StatIDFieldDescriptor(),
            };
        }
    }

    #region TaggedLueStatIDLabel_StatIDFieldDescriptor
    /// <summary>
    /// Descriptor for the TaggedLueStatIDLabel structure's
    /// StatID field.
    /// </summary>
    internal class TaggedLueStatIDLabel_StatIDFieldDescriptor : FieldDescriptor<UInt32, TaggedLueStatIDLabel>
    {
        public TaggedLueStatIDLabel_StatIDFieldDescriptor()
            : base("StatID", "Stat I D", "The OLT LUE user statistic index") { }

        public override UInt32 GetValue(TaggedLueStatIDLabel parent)
        {
            return parent.StatID;
        }

        public override void SetValue(TaggedLueStatIDLabel parent, UInt32 value)
        {
            parent.StatID = value;
        }
    }
    #endregion
    #endregion
    #endregion
}
