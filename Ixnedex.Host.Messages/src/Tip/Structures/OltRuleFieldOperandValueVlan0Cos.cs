/*
 * Implements the operand value for Vlan0Cos, which carries one Cos byte after the operand byte.
 * The Operand override locks the operand, and Cos raises change notifications. Pack,
 * GetSpecificByteLength and UnpackClassifiedFields all cover the same two bytes in the same order.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class describing the value for a rule field operand that filters fields of type OLT_RULE_FIELD_VLAN0_COS.
        /// </summary>
    public class OltRuleFieldOperandValueVlan0Cos : OltRuleFieldOperandValue,
                                System.IEquatable<OltRuleFieldOperandValueVlan0Cos>
    {
        private byte cos;
        public OltRuleFieldOperandValueVlan0Cos()
            : base()
        {
            cos = (byte)0;
            // The override below never stores a value, so the fixed operand has to be written
            // through the base setter.
            base.Operand = OltRuleFieldOperand.Vlan0Cos;
        }
        /// <summary>
        /// Constructor which initializes all properties.
        /// </summary>
        /// <param name="cos">
        /// CoS(3bits).
        /// </param>
        public OltRuleFieldOperandValueVlan0Cos(byte cos)
            : this()
        {
            // Assigning through the property raises PropertyChanged during construction whenever
            // cos is non-zero, since the field starts at 0.
            this.Cos = cos;
        }
        /// <summary>
        /// CoS(3bits).
        /// </summary>
        public byte Cos
        {
            get { return this.cos; }
            set
            {
                if (value == this.Cos)
                    return;
                this.cos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cos"));
            }
        }
        public override OltRuleFieldOperand Operand
        {
            get { return base.Operand; }
            set
            {
                // Setting Vlan0Cos again is accepted and ignored, which is what StaticUnpack does
                // on a fresh instance; any other operand throws.
                if (value != OltRuleFieldOperand.Vlan0Cos)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0Cos");
                }
            }
        }
        public bool Equals(OltRuleFieldOperandValueVlan0Cos other)
        {
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            return (this.Cos == other.Cos)
                && true;
        }
        public override bool Equals(OltRuleFieldOperandValue other)
        {
            if (other == null)
                return false;
            // Passes only for this type or a subclass of it, and then compares both the operand
            // and Cos.
            if (!typeof(OltRuleFieldOperandValueVlan0Cos).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((OltRuleFieldOperandValueVlan0Cos)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Cos follows the operand byte written by the base, and the whole stored byte is
            // written.
            writer.Write((byte)this.Cos);
        }
        
        public OltRuleFieldOperandValueVlan0Cos CloneSpecific()
        {
            OltRuleFieldOperandValueVlan0Cos clone = new OltRuleFieldOperandValueVlan0Cos();
            // The constructor already supplies the operand, so Cos is the only value to copy.
            clone.Cos = this.Cos;
            return clone;
        }
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            result++;// this.Cos
            return result;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // Reads exactly one byte from the shared reader, matching the single byte that
                // GetSpecificByteLength counts.
                this.Cos = (byte)reader.ReadByte();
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
}
