using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Base Class Members  VlanLayerBitmap, Cos
    /// <summary>
    /// A descendant of OltRuleAction whose structure is appropriate when the 'Action' field is 'SetCosWithReplaceTag'.
    /// </summary>
    [ImplementsTypeClassifierAttribute(typeof(OltRuleCmd))]
    public class OltRuleActionSetCosWithReplaceTag : OltRuleAction, IEquatable<OltRuleActionSetCosWithReplaceTag>
    {
        /// <summary>
        /// Each bit selects a VLAN layer: bit 0 is the outermost. For example, 0x03 selects the two
        /// outermost tags.
        /// </summary>
        private byte vlanLayerBitmap;
        /// <summary>
        /// The CoS value applied to the layers chosen by vlanLayerBitmap.
        /// </summary>
        private byte cos;
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleActionSetCosWithReplaceTag()
        {
            // Both payload bytes start at zero; the classifier is set last through the base field.
            vlanLayerBitmap = (byte)(0);
            cos = (byte)(0);
            // The base Action field is written directly, because the override below refuses any
            // value other than SetCosWithReplaceTag.
            base.Action = OltRuleCmd.SetCosWithReplaceTag;
            
        }
        
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleActionSetCosWithReplaceTag(
            byte vlanLayerBitmap, 
            byte cos )
            : this()
        {
            // VlanLayerBitmap is assigned before Cos, so listeners receive notifications in that
            // order.
            VlanLayerBitmap = vlanLayerBitmap;
            Cos = cos;
        }
        
        /// <summary>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)
        /// </summary>
        public byte VlanLayerBitmap
        {
            get { return vlanLayerBitmap; }
            set
            {
                // No notification is raised when the value is unchanged.
                if (value == VlanLayerBitmap)
                    return;
                vlanLayerBitmap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
            }
        }
        
        /// <summary>
        /// COS
        /// </summary>
        public byte Cos
        {
            get { return cos; }
            set
            {
                if (value == Cos)
                    return;
                cos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cos"));
            }
        }
        
        /// <summary>
        /// This classifier specifies the format of the subclass of OltRuleAction that appears in this field.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            // The action code defines this class's binary layout, so it cannot be changed. The
            // same value is accepted and ignored; any other value throws.
            set
            {
                const OltRuleCmd valueOfThis = OltRuleCmd.SetCosWithReplaceTag;
                if (value != valueOfThis)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + valueOfThis);
            }
        }
        
        
        // IEquatable Members
        
        /// <summary>
        /// The strongly-typed accessor that determines whether the values of two OltRuleActionSetCosWithReplaceTag instances are equal.
        /// </summary>
        /// <param name="other">The other object to be compared</param>
        /// <returns>true iff the object fields are equal</returns>
        public bool Equals(OltRuleActionSetCosWithReplaceTag other)
        {
            if (other == null)
                return false;
            
            // Both payload bytes must match, and they are compared only when the base fields are
            // equal.
            if (base.Equals(other))
                return
                    VlanLayerBitmap.Equals(other.VlanLayerBitmap) &&
                    Cos.Equals(other.Cos);
            else
                return false;
        }
        
        // Base Class Methods
        
        /// <summary>
        /// Determines whether the received object is recognized to be equal to the current object.
        /// </summary>
        /// <param name="other">The object to which the current object is compared.</param>
        /// <returns>true if this instance is the same type as obj and has identical field values</returns>
        public override bool Equals(OltRuleAction other)
        {
            if (other == null)
                return false;
            
            // Only this action type or a subclass can compare equal; other OltRuleAction kinds
            // give false.
            return typeof(OltRuleActionSetCosWithReplaceTag).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionSetCosWithReplaceTag)other);
        }
        
        /// <summary>
        /// Marshal the contents of the object and place them in mediumwise order in a binary stream, performing
        /// byte stuffing where necessary.
        /// </summary>
        /// <remarks>
        /// NOTE TO DEVELOPER: This routine has been implemented to call in order the PackFields method of each of the base classes.
        /// </remarks>
        /// <param name="writer">The BinaryWriter that defines the stream where the message is to be placed</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is base fields, then VlanLayerBitmap, then Cos. Unpack reads in the same
            // order, so any reordering must change both.
            base.Pack(writer);
            
            // Packing Specific Fields
            writer.Write(VlanLayerBitmap);
            // Cos is the last byte this type writes.
            writer.Write(Cos);
        }
        
        // CloneSpecific
        
        /// <summary>
        /// Create a deep copy of the current object.
        /// </summary>
        public OltRuleActionSetCosWithReplaceTag CloneSpecific()
        {
            // Both fields are bytes, so property copies give an independent clone.
            var clone = new OltRuleActionSetCosWithReplaceTag();
            clone.VlanLayerBitmap = VlanLayerBitmap;
            clone.Cos = Cos;
            
            return clone;
        }
        
        // GetSpecificByteLength
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // One byte for VlanLayerBitmap.
            length += 1;
            // One byte for Cos, for a total of 2 specific bytes.
            length += 1;
            
            return length;
        }
        
        // UnpackClassifiedFields
        
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try block, so the exception names the exact field
            // where the stream ran out.
            try
            {
                VlanLayerBitmap = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VlanLayerBitmap");
            }
            // Reached only after VlanLayerBitmap was read successfully.
            try
            {
                Cos = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Cos");
            }
            
            // Reading remaining data of parsed byte stream 
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    // Structure Descriptor
    
    internal class OltRuleActionSetCosWithReplaceTagDescriptor : StructureDescriptor<OltRuleActionSetCosWithReplaceTag>
    {
        /// <summary>
        /// Display metadata for this action, under the Classification category.
        /// </summary>
        public OltRuleActionSetCosWithReplaceTagDescriptor() :
            base( "OltRuleActionSetCosWithReplaceTag",
                "OLT Rule Action Set Cos With Replace Tag",
                "OLT rule action for 'SetCosWithReplaceTag'",
                Categories.Classification, null)
        {
                    
        }
        
        /// <summary>
        /// Field order here matches the wire order used by Pack and Unpack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleActionSetCosWithReplaceTag_VlanLayerBitmapFieldDescriptor(),
                new OltRuleActionSetCosWithReplaceTag_CosFieldDescriptor()
            };
        }
    }
    
    // Field Descriptors

    internal class OltRuleActionSetCosWithReplaceTag_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionSetCosWithReplaceTag>
    {
        public OltRuleActionSetCosWithReplaceTag_VlanLayerBitmapFieldDescriptor() :
            base( "VlanLayerBitmap",
                "Vlan Layer Bitmap",
                "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)" )
        {
            
        }
        
        /// <summary>
        /// The bitmap is shown in hex, which makes the layer bits easier to read than decimal.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }
        
        public override byte GetValue(OltRuleActionSetCosWithReplaceTag parent)
        {
            return parent.VlanLayerBitmap;
        }
        
        public override void SetValue(OltRuleActionSetCosWithReplaceTag parent, byte value)
        {
            parent.VlanLayerBitmap = value;
        }
    }
    
    // Field Descriptors

    internal class OltRuleActionSetCosWithReplaceTag_CosFieldDescriptor : FieldDescriptor<byte, OltRuleActionSetCosWithReplaceTag>
    {
        /// <summary>
        /// The display description is just "COS"; the field uses the default display mode.
        /// </summary>
        public OltRuleActionSetCosWithReplaceTag_CosFieldDescriptor() :
            base( "Cos",
                "Cos",
                "COS" )
        {
            
        }
        
        public override byte GetValue(OltRuleActionSetCosWithReplaceTag parent)
        {
            return parent.Cos;
        }
        
        public override void SetValue(OltRuleActionSetCosWithReplaceTag parent, byte value)
        {
            parent.Cos = value;
        }
    }
}
