/*
 * Carries a 16-bit CoS-and-VID value for the Vlan0CosAndVid operand, written after the one-byte
 * tag, so the packed form is three bytes. As in the other subclasses, the constructor fixes the
 * operand and the overridden setter rejects any other value.
 */
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A value to operate on the 'Vlan0CosAndVid' operand type
	/// </summary>
	public sealed class OltRuleFieldOperandValueVlan0CosAndVid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan0CosAndVid>
	{
		/// <summary>
		/// Vlan0CosAndVidValue storage
		/// </summary>
		private ushort value;

		public OltRuleFieldOperandValueVlan0CosAndVid()
			: base()
		{
			this.value = 0;
			base.Operand = OltRuleFieldOperand.Vlan0CosAndVid;
		}
		public OltRuleFieldOperandValueVlan0CosAndVid(ushort value)
			: this()
		{
			this.Value = value;
		}


		/// <summary>
		/// The value to modify the CoS and VID field with
		/// </summary>
		public ushort Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public override OltRuleFieldOperand Operand
		{
			get { return base.Operand;  }
			// Validate-only setter: Vlan0CosAndVid is accepted and ignored, and any other value
			// throws.
			set
			{
				if (value != OltRuleFieldOperand.Vlan0CosAndVid)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0CosAndVid");
			}
		}

		public bool Equals(OltRuleFieldOperandValueVlan0CosAndVid other)
		{
			if(other == null)
				return false;

			if(base.Equals(other))
				return this.Value.Equals(other.Value);
			
			return false;
		
		}

		public override bool Equals(OltRuleFieldOperandValue other)
		{
			return other != null && typeof(OltRuleFieldOperandValueVlan0CosAndVid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan0CosAndVid)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// BinaryWriter writes a ushort little-endian, so a value of 0x1234 packs as 03 34 12.
			// ReadUInt16 in UnpackClassifiedFields reads it back in the same byte order.
			writer.Write(this.Value);		}

        public OltRuleFieldOperandValueVlan0CosAndVid CloneSpecific()
        {
            var result = new OltRuleFieldOperandValueVlan0CosAndVid();
            
            result.Value = this.Value;
            return result;
        }
        protected override int GetSpecificByteLength()
        {
            int len = 0;
            // Two bytes for the ushort value.
            len+=2;
            return len;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Value = reader.ReadUInt16();

        }
        #region ICloneable implementation
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
	}
    
}
