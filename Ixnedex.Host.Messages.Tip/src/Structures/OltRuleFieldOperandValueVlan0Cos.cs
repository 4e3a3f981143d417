/*
 * Carries a one-byte CoS value for the Vlan0Cos operand, written after the operand tag, so the
 * packed form is two bytes. The constructor fixes the operand to Vlan0Cos, and the overridden
 * setter rejects any other value. The descriptor exposes Cos to the framework as the single
 * subclass field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A value to operate on the 'Vlan0Cos' operand type
	/// </summary>
	public sealed class OltRuleFieldOperandValueVlan0Cos : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan0Cos>
	{
		/// <summary>
		/// Vlan0CosValue storage
		/// </summary>
		private byte cos;

		public OltRuleFieldOperandValueVlan0Cos()
			: base()
		{
			this.cos = 0;
			// The operand is assigned through base.Operand because the override below stores
			// nothing.
			base.Operand = OltRuleFieldOperand.Vlan0Cos;
		}
		public OltRuleFieldOperandValueVlan0Cos(byte cos)
			: this()
		{
			this.Cos = cos;
		}


		/// <summary>
		/// The value to modify the CoS field with
		/// </summary>
		public byte Cos
		{
			get { return cos; }
			set { cos = value; }
		}

		public override OltRuleFieldOperand Operand
		{
			get { return base.Operand;  }
			// This setter only validates and never stores, so the operand stays at the value set
			// in the constructor. Assigning Vlan0Cos does nothing, which is what lets
			// UnpackCommonFields and StaticUnpack assign the tag without error; any other value
			// throws.
			set
			{
				if (value != OltRuleFieldOperand.Vlan0Cos)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0Cos");
			}
		}

		public bool Equals(OltRuleFieldOperandValueVlan0Cos other)
		{
			if(other == null)
				return false;

			// Two instances of this class always have the same operand, so in practice the result
			// depends on Cos.
			if(base.Equals(other))
				return this.Cos.Equals(other.Cos);
			
			return false;
		
		}

		public override bool Equals(OltRuleFieldOperandValue other)
		{
			// An instance of a different subclass fails the type check and compares as not equal.
			return other != null && typeof(OltRuleFieldOperandValueVlan0Cos).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan0Cos)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// For example, a Cos of 5 packs as 01 05: the Vlan0Cos tag followed by the value.
			writer.Write(this.Cos);		}

        public OltRuleFieldOperandValueVlan0Cos CloneSpecific()
        {
            // The new instance's constructor already sets the operand, so only Cos needs to be
            // copied.
            var result = new OltRuleFieldOperandValueVlan0Cos();
            
            result.Cos = this.Cos;
            return result;
        }
        protected override int GetSpecificByteLength()
        {
            int len = 0;
            // One byte for Cos, matching the single byte written by Pack and read by
            // UnpackClassifiedFields.
            len++;
            return len;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Cos = reader.ReadByte();

        }
        #region ICloneable implementation
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

	}
    /// <summary>
    /// A descriptor for the OltRuleFieldOperandValueVlan0Cos structure.
    /// </summary>
    internal sealed class OltRuleFieldOperandValueVlan0CosDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan0Cos>
    {
        public override string ShortName
        {
            get { return "OltRuleFieldOperandValueVlan0Cos"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Field Operand Value Vlan0 Cos"; }
        }

        public override string Description
        {
            get { return "A value to operate on the 'Vlan0Cos' operand type"; }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new CosFieldDescriptor()
			};
        }
        /// <summary>
        /// Reads and writes go through the Cos property. A parent that is not an
        /// OltRuleFieldOperandValueVlan0Cos throws ArgumentException.
        /// </summary>
        private class CosFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "Cos"; }
            }

            public override string LongName
            {
                get { return "Cos"; }
            }

            public override string Description
            {
                get { return "The value to modify the CoS field with" ; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleFieldOperandValueVlan0Cos).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleFieldOperandValueVlan0Cos)parent).Cos;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleFieldOperandValueVlan0Cos).IsAssignableFrom(parent.GetType()))
                {
                    ((OltRuleFieldOperandValueVlan0Cos)parent).Cos = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }

}
