using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  A value to operate on the 'Vlan0CosAndVid' operand type
	/// </summary>
	public class OltRuleFieldOperandValueVlan0CosAndVid
		: OltRuleFieldOperandValue,
		  IEquatable<OltRuleFieldOperandValueVlan0CosAndVid>
	{
		/// <summary>
		///  Constructs an empty instance of the OltRuleFieldOperandValueVlan0CosAndVid structure
		/// </summary>
		public OltRuleFieldOperandValueVlan0CosAndVid()
		{
			// The operand is fixed in the constructor through base.Operand, which bypasses the
			// guarded override below.
			value = 0;
			base.Operand = OltRuleFieldOperand.Vlan0CosAndVid;
		}
		
		private System.UInt16 value;
		/// <summary>
		///  The value to modify the CoS/VID field with
		/// </summary>
		public System.UInt16 Value
		{
			get { return value; }
			set
			{
				if( value == Value ) return;
				this.value = value;
				OnPropertyChanged( new PropertyChangedEventArgs("Value") );
			}
		}

		/// <summary>
		///  Constructs a new instance of the OltRuleFieldOperandValueVlan0CosAndVid structure
		/// </summary>
		/// <param name="value">Initial value for property Value</param>
		public OltRuleFieldOperandValueVlan0CosAndVid( System.UInt16 value )
			: this()
		{
			this.Value = value;
		}

		public override OltRuleFieldOperand Operand
		{
			get { return base.Operand; }
			// The operand is tied to this subtype; setting it to any other value throws, and
			// setting the same value does nothing.
			set { if(value != OltRuleFieldOperand.Vlan0CosAndVid) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0CosAndVid"); }
		}

		/// <summary>
		///  Indicates whether this instance and a specified object are equal
		/// </summary>
		/// <param name="other">Another object to compare to.</param>
		/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false</returns>
		public bool Equals( OltRuleFieldOperandValueVlan0CosAndVid other )
		{
			if( other == null )
				return false;

			// base.Equals compares the operand, so both sides must share it as well as the value.
			return base.Equals(other) &&
				   Value.Equals(other.Value);
		}

		/// <summary>
		///  Indicates whether this instance and a OltRuleFieldOperandValue are equal
		/// </summary>
		/// <param name="other">A OltRuleFieldOperandValue to compare to.</param>
		/// <returns>true if other and this instance are the same type and represent the same value; otherwise, false</returns>
		public override bool Equals( OltRuleFieldOperandValue other )
		{
			// Values of another operand subtype are never equal, even when their raw numbers
			// match.
			if( other == null )
				return false;

			Type otherType = other.GetType();
			if( !typeof( OltRuleFieldOperandValueVlan0CosAndVid ).IsAssignableFrom( otherType ) )
				return false;

			return this.Equals( (OltRuleFieldOperandValueVlan0CosAndVid)other );
		}

		/// <summary>
		///  Packs this instance into a byte array using the supplied writer
		/// </summary>
		/// <param name="writer">The BinaryWriter to which to write the packed data</param>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// The base writes the operand first, then the two-byte value follows.
			base.Pack(writer);
			writer.Write(Value);
		}

		/// <summary>
		///  Creates a new instance of the OltRuleFieldOperandValueVlan0CosAndVid structure that is a copy of this instance.
		/// </summary>
		/// <returns>A new instance of the OltRuleFieldOperandValueVlan0CosAndVid structure that is an exact copy of this instance.</returns>
		public OltRuleFieldOperandValueVlan0CosAndVid CloneSpecific()
		{
			// The operand needs no copying because the constructor already sets it.
			OltRuleFieldOperandValueVlan0CosAndVid copy = new OltRuleFieldOperandValueVlan0CosAndVid();
			copy.Value = Value;
			return copy;
		}

		/// <summary>
		///  Gets the number of bytes this instance will occupy when serialized.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// Counts only the 2-byte value; the operand bytes are counted by the base.
			int length = 0;
			length += 2; // value
			return length;
		}

		/// <summary>
		///  Performs tasks to unpack the data specific to the classified type
		/// </summary>
		/// <param name="reader">The BinaryReader from which to read the packed data</param>
		protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
		{
			// Only the value is read here; the operand has already been consumed by the base
			// unpacking.
			try { Value = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException("Value"); }
		}

		/// <summary>
		/// Overrides the base Clone to return this subtype.
		/// </summary>
		public override object Clone()
		{ return CloneSpecific(); }
	}
}
