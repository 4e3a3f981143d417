using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a Olt Rule Action Add Vlan Tag as a packable object.
    /// </summary>
    public sealed class OltRuleActionAddVlanTag : OltRuleAction, IEquatable<OltRuleActionAddVlanTag> {
#region Class declarations (cut-past if you are modifying code manually
#region Member Fields
        /// <summary>
        /// VlanLayerBitmap field for the OltRuleActionAddVlanTag class.
        /// Backing store for the public VlanLayerBitmap property.
        /// </summary>
        /// <remarks>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)
        /// 
        /// Display hint: Hexadecimal</remarks>
        private Byte vlanLayerBitmap;
        /// <summary>
        /// VlanEtherType field for the OltRuleActionAddVlanTag class.
        /// Backing store for the public VlanEtherType property.
        /// </summary>
        /// <remarks>
        /// VLAN EtherType to use (only present if length is 5)
        /// 
        /// Display hint: Hexadecimal</remarks>
        private UInt16 vlanEtherType;
        /// <summary>
        /// Vid field for the OltRuleActionAddVlanTag class.
        /// Backing store for the public Vid property.
        /// </summary>
        /// <remarks>
        /// VLAN ID (only present if length is 5)</remarks>
        private UInt16 vid;
#endregion //Member Fields
#region Constructors
        /// <summary>
        /// Initializes a new instance of the OltRuleActionAddVlanTag class.
        /// </summary>
        public OltRuleActionAddVlanTag() {
            // All fields start at zero, so a default instance packs as five zero bytes after the
            // header.
            vlanLayerBitmap = 0; //Byte
            vlanEtherType = 0; //UInt16
            vid = 0; //UInt16
			// This writes through base.Action to skip this class's own setter, which only
			// validates and never stores.
			base.Action = OltRuleCmd.AddVlanTag;
        }
        /// <summary>
        /// Initializes a new instance of the OltRuleActionAddVlanTag class.
        /// </summary>
        public OltRuleActionAddVlanTag(Byte vlanLayerBitmap, UInt16 vlanEtherType, UInt16 vid) : this() {
            // These go through the public setters. Those setters only store the value, so none of
            // the arguments is range-checked.
            VlanLayerBitmap = vlanLayerBitmap; // Byte
            VlanEtherType = vlanEtherType; // UInt16
            Vid = vid; // UInt16
        }
#endregion //Constructors
#region Properties
        /// <summary>
        /// Gets or sets the 'VlanLayerBitmap' field for the OltRuleActionAddVlanTag class.
        /// </summary>
        /// <value>Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on</value>
        public Byte VlanLayerBitmap {
            get {
                return vlanLayerBitmap;
            }
            set
            {
                vlanLayerBitmap = value;
            }
        }

        /// <summary>
        /// Gets or sets the 'VlanEtherType' field for the OltRuleActionAddVlanTag class.
        /// </summary>
        /// <value>VLAN EtherType to use (only present if length is 5)</value>
        public UInt16 VlanEtherType {
            get {
                return vlanEtherType;
            }
            set
            {
                vlanEtherType = value;
            }
        }

        /// <summary>
        /// Gets or sets the 'Vid' field for the OltRuleActionAddVlanTag class.
        /// </summary>
        /// <value>VLAN ID (only present if length is 5)</value>
        public UInt16 Vid {
            get {
                return vid;
            }
            set
            {
                vid = value;
            }
        }

		/// <summary>
        /// Gets the 'Action' or classifier field for the OltRuleActionAddVlanTag class.
        /// </summary>
		public override OltRuleCmd Action
        {
            get {
                return base.Action;
            }
            set
            {
                // The classifier is fixed for this type. Assigning the same command is accepted
                // and changes nothing, while any other value throws.
                if(value != OltRuleCmd.AddVlanTag) {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from AddVlanTag");
                }
            }
        }
#endregion //Properties
#region Methods
        /// <summary>
        /// Determines whether the specified OltRuleActionAddVlanTag instance is equal to another.
        /// </summary>
        /// <param name="other">The OltRuleActionAddVlanTag instance to compare with this instance.</param>
        /// <returns>True if other is equal to this instance; otherwise, false.</returns>
        public bool Equals(OltRuleActionAddVlanTag other) {
            if((object)other == null) {
                return false;
            }
			// Equality needs the base check, which compares the classifier, and then all three
			// fields to match. Unparsed bytes are ignored.
			return
				base.Equals(other) &&
				VlanLayerBitmap.Equals(other.VlanLayerBitmap)
				 &&			    VlanEtherType.Equals(other.VlanEtherType)
				 &&			    Vid.Equals(other.Vid)
				;
        }
        public override bool Equals(OltRuleAction other)
        {
            // This returns false rather than throwing when the other object is a different action
            // subtype.
            if((object)other == null || !typeof(OltRuleActionAddVlanTag).IsAssignableFrom(other.GetType())) {
                return false;
            }
            // The cast is safe here because of the type check just above. The call goes to the
            // strongly typed overload.
            return Equals((OltRuleActionAddVlanTag)other);        }

        /// <summary>
        /// Packs the OltRuleActionAddVlanTag using the supplied BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // The header is written first so that the field bytes follow the length byte, matching
            // the read order in StaticUnpack.
            base.Pack(writer);
            writer.Write((Byte)VlanLayerBitmap);
            // BinaryWriter writes the UInt16 in little-endian order, and ReadUInt16 reads it back
            // the same way.
            writer.Write((UInt16)VlanEtherType);
            // Vid is written as a full UInt16, so any value up to 65535 is packed without masking.
            writer.Write((UInt16)Vid);
        }
        /// <summary>
        /// Creates a strongly-typed copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public OltRuleActionAddVlanTag CloneSpecific() {
			// The new instance already carries the AddVlanTag classifier from its constructor.
			// Only the three fields need copying.
			var clone = new OltRuleActionAddVlanTag();
			
			clone.VlanLayerBitmap = VlanLayerBitmap;
			clone.VlanEtherType = VlanEtherType;
			clone.Vid = Vid;
            return clone;
		}
        /// <summary>
        /// Gets the byte length of the data following the length byte itself.
        /// </summary>
        /// <returns>The number of bytes in the structure, excluding the
        /// length byte itself and any preceding structure type bytes, but
        /// including any 'Unparsed Bytes'.</returns>
        protected override int GetSpecificByteLength() {
            // This is a fixed 5 bytes, 1 + 2 + 2. Unparsed bytes are added by GetCommonByteLength
            // instead.
            int len = 0;
            len += 1; // VlanLayerBitmap (Type: Byte)
            len += 2; // VlanEtherType (Type: UInt16)
            len += 2; // Vid (Type: UInt16)

            return len;
        }

        /// <summary>
        /// Unpacks the specific fields of the OltRuleActionAddVlanTag using the supplied BinaryReader.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            VlanLayerBitmap = (Byte)reader.ReadByte();
            // All three fields are always read. A window shorter than 5 bytes therefore fails
            // here, even though the field notes mention a shorter length.
            VlanEtherType = reader.ReadUInt16();
            Vid = reader.ReadUInt16();
            // Whatever remains in the constrained window after the known fields is kept as
            // unparsed bytes. When the length is exactly 5, this is empty.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
		/// <summary>
		/// This returns the strongly typed copy as object to satisfy ICloneable.
		/// </summary>
		public override object Clone() {
			return CloneSpecific();
		}
#endregion //Methods
#endregion //Class declarations
    }

    /// <summary>
    /// Provides meta-information about the OltRuleActionAddVlanTag.
    /// </summary>
    sealed class OltRuleActionAddVlanTagDescriptor :
        StructureDescriptor<OltRuleActionAddVlanTag> {
        #region IFieldDescriptor Members

        class VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte> {
            
            public override string ShortName {
                get {
                    return "VlanLayerBitmap";
                }
            }
            public override string LongName {
                get {
                    return "Vlan Layer Bitmap";
                }
            }
            public override string Description {
                get {
                    return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)";
                }
            }
            /// <summary>
            /// Hex display applies only in tools and has no effect on the packed bytes.
            /// </summary>
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }
            public override byte GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                if(parent != null && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(parent.GetType())) {
                    return ((OltRuleActionAddVlanTag)parent).VlanLayerBitmap;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, byte value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                // The setter stores any byte, so each bit of the bitmap can be set independently.
                if(parent != null && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(parent.GetType())) {
                    ((OltRuleActionAddVlanTag)parent).VlanLayerBitmap = value;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            #endregion
        }
            #region IFieldDescriptor Members
        class VlanEtherTypeFieldDescriptor : FieldDescriptor<ushort> {
            
            public override string ShortName {
                get {
                    return "VlanEtherType";
                }
            }
            public override string LongName {
                get {
                    return "Vlan Ether Type";
                }
            }
            public override string Description {
                get {
                    return "VLAN EtherType to use (only present if length is 5)";
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }
            public override ushort GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                if(parent != null && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(parent.GetType())) {
                    return ((OltRuleActionAddVlanTag)parent).VlanEtherType;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, ushort value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                if(parent != null && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(parent.GetType())) {
                    ((OltRuleActionAddVlanTag)parent).VlanEtherType = value;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            #endregion
        }
            #region IFieldDescriptor Members
        class VidFieldDescriptor : FieldDescriptor<ushort> {
            
            public override string ShortName {
                get {
                    return "Vid";
                }
            }
            public override string LongName {
                get {
                    return "Vid";
                }
            }
            public override string Description {
                get {
                    return "VLAN ID (only present if length is 5)";
                }
            }
            public override ushort GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                if(parent != null && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(parent.GetType())) {
                    return ((OltRuleActionAddVlanTag)parent).Vid;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(object parent, ushort value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                
                if(parent != null && typeof(OltRuleActionAddVlanTag).IsAssignableFrom(parent.GetType())) {
                    ((OltRuleActionAddVlanTag)parent).Vid = value;
                } else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            #endregion
        }

        #region StructureDescriptor<OltRuleActionAddVlanTag> implementation
        public override string ShortName
        {
            get { return "OltRuleActionAddVlanTag"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action Add Vlan Tag"; }
        }

        public override string Description
        {
            get { return "OLT rule action for 'AddVlanTag'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            // This returns null because the length field belongs to the base action and is
            // described by the classified descriptor.
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {            
            // The field order here matches the pack and unpack order, which is bitmap, then
            // EtherType, then Vid.
            yield return new VlanLayerBitmapFieldDescriptor();
            yield return new VlanEtherTypeFieldDescriptor();
            yield return new VidFieldDescriptor();
        }
		#endregion
    }
}
