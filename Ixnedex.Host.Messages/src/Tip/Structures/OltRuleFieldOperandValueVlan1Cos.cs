using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// This code was auto-generated from xml.

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Base Class Members  Cos
    /// <summary>
    /// A descendant of OltRuleFieldOperandValue whose structure is appropriate when the 'Operand' field is 'Vlan1Cos'.
    /// </summary>
    [ImplementsTypeClassifierAttribute(typeof(OltRuleFieldOperand))]
    public class OltRuleFieldOperandValueVlan1Cos : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan1Cos>
    {
        /// <summary>
        /// The single CoS byte that follows the operand classifier on the wire.
        /// </summary>
        private byte cos;
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Cos()
        {
            // Default CoS is zero until a caller or Unpack sets it.
            cos = (byte)(0);
            // Sets the classifier through the base field, since this type's Operand setter rejects
            // any change.
            base.Operand = OltRuleFieldOperand.Vlan1Cos;
            
        }
        
        /// <summary>
        /// Construct an instance with the classifier field set to the initial value.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Cos(
            byte cos )
            : this()
        {
            // Assigns through the property so a non-default value raises PropertyChanged; passing
            // 0 raises nothing because it matches the default.
            Cos = cos;
        }
        
        /// <summary>
        /// The value to modify the CoS field with
        /// </summary>
        public byte Cos
        {
            get { return cos; }
            set
            {
                // Assigning the current value returns early, so listeners see only real changes.
                if (value == Cos)
                    return;
                cos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cos"));
            }
        }
        
        /// <summary>
        /// This classifier specifies the format of the subclass of OltRuleFieldOperandValue that appears in this field.
        /// </summary>
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            // Operand is fixed at Vlan1Cos. Re-assigning Vlan1Cos is ignored, and any other
            // operand throws, because the class layout depends on it.
            set
            {
                const OltRuleFieldOperand valueOfThis = OltRuleFieldOperand.Vlan1Cos;
                if (value != valueOfThis)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + valueOfThis);
            }
        }
        
        
        // IEquatable Members
        
        /// <summary>
        /// The strongly-typed accessor that determines whether the values of two OltRuleFieldOperandValueVlan1Cos instances are equal.
        /// </summary>
        /// <param name="other">The other object to be compared</param>
        /// <returns>true iff the object fields are equal</returns>
        public bool Equals(OltRuleFieldOperandValueVlan1Cos other)
        {
            if (other == null)
                return false;
            
            // The common fields are compared first; Cos is checked only when they match.
            if (base.Equals(other))
                return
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
        public override bool Equals(OltRuleFieldOperandValue other)
        {
            if (other == null)
                return false;
            
            // The type check stops a value for another operand from being compared as Vlan1Cos.
            return typeof(OltRuleFieldOperandValueVlan1Cos).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan1Cos)other);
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
            // The base writes its fields first, then Cos is added as one byte, matching the order
            // in which Unpack reads them back.
            base.Pack(writer);
            
            // Packing Specific Fields
            writer.Write(Cos);
        }
        
        // CloneSpecific
        
        /// <summary>
        /// Create a deep copy of the current object.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Cos CloneSpecific()
        {
            // Cos is a byte value, so copying the property is a full copy.
            var clone = new OltRuleFieldOperandValueVlan1Cos();
            clone.Cos = Cos;
            
            return clone;
        }
        
        // GetSpecificByteLength
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // One byte for Cos, matching the single writer.Write(byte) in Pack.
            length += 1;
            
            return length;
        }
        
        // UnpackClassifiedFields
        
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // Any read failure, including end of stream, is reported as a MessageUnpackException
            // that names the Cos field.
            try
            {
                Cos = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Cos");
            }
        }
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    // Structure Descriptor
    
    internal class OltRuleFieldOperandValueVlan1CosDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan1Cos>
    {
        /// <summary>
        /// Display metadata for the Vlan1Cos operand value, listed under Classification.
        /// </summary>
        public OltRuleFieldOperandValueVlan1CosDescriptor() :
            base( "OltRuleFieldOperandValueVlan1Cos",
                "OLT Rule Field Operand Value Vlan1 Cos",
                "A value to operate on the 'Vlan1Cos' operand type",
                Categories.Classification, null)
        {
                    
        }
        
        /// <summary>
        /// Lists Cos as the only editable field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltRuleFieldOperandValueVlan1Cos_CosFieldDescriptor()
            };
        }
    }
    
    // Field Descriptors

    internal class OltRuleFieldOperandValueVlan1Cos_CosFieldDescriptor : FieldDescriptor<byte, OltRuleFieldOperandValueVlan1Cos>
    {
        /// <summary>
        /// Cos uses the default display mode, unlike the hex-displayed bitmap fields.
        /// </summary>
        public OltRuleFieldOperandValueVlan1Cos_CosFieldDescriptor() :
            base( "Cos",
                "Cos",
                "The value to modify the CoS field with" )
        {
            
        }
        
        public override byte GetValue(OltRuleFieldOperandValueVlan1Cos parent)
        {
            return parent.Cos;
        }
        
        public override void SetValue(OltRuleFieldOperandValueVlan1Cos parent, byte value)
        {
            parent.Cos = value;
        }
    }
}
