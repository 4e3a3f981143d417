using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  OLT rule action for 'SetOutputField'
	/// </summary>
	public class OltRuleActionSetOutputField
		: OltRuleAction,
		  IEquatable<OltRuleActionSetOutputField>
	{
		/// <summary>
		///  Constructs an empty instance of the OltRuleActionSetOutputField structure
		/// </summary>
		public OltRuleActionSetOutputField()
		{
			// Starts with a default Vlan0Tpid operand so OperandAndValue is never null for Pack,
			// Equals and length.
			operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();
			base.Action = OltRuleCmd.SetOutputField;
		}
		
		private OltRuleFieldOperandValue operandAndValue;
		public OltRuleFieldOperandValue OperandAndValue
		{
			get { return operandAndValue; }
			set
			{
				// Equal values return early; a null is rejected only when it differs from the
				// current value.
				if( value == OperandAndValue ) return;
				if( value == null ) throw new ArgumentNullException();
				operandAndValue = value;
				OnPropertyChanged( new PropertyChangedEventArgs("OperandAndValue") );
			}
		}

		/// <summary>
		///  Constructs a new instance of the OltRuleActionSetOutputField structure
		/// </summary>
		/// <param name="operandAndValue">Initial value for property OperandAndValue</param>
		public OltRuleActionSetOutputField( OltRuleFieldOperandValue operandAndValue )
			: this()
		{
			// Passing null through this constructor throws from the setter.
			this.OperandAndValue = operandAndValue;
		}

		public override OltRuleCmd Action
		{
			get { return base.Action; }
			// Changing the action to a different command throws; assigning the same command does
			// nothing.
			set { if(value != OltRuleCmd.SetOutputField) throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetOutputField"); }
		}

		/// <summary>
		///  Indicates whether this instance and a specified object are equal
		/// </summary>
		/// <param name="other">Another object to compare to.</param>
		/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false</returns>
		public bool Equals( OltRuleActionSetOutputField other )
		{
			if( other == null )
				return false;

			// Equality passes down to the operand value, so differing operand subtypes are never
			// equal.
			return base.Equals(other) &&
				   OperandAndValue.Equals(other.OperandAndValue);
		}

		/// <summary>
		///  Indicates whether this instance and a OltRuleAction are equal
		/// </summary>
		/// <param name="other">A OltRuleAction to compare to.</param>
		/// <returns>true if other and this instance are the same type and represent the same value; otherwise, false</returns>
		public override bool Equals( OltRuleAction other )
		{
			if( other == null )
				return false;

			Type otherType = other.GetType();
			if( !typeof( OltRuleActionSetOutputField ).IsAssignableFrom( otherType ) )
				return false;

			return this.Equals( (OltRuleActionSetOutputField)other );
		}

		/// <summary>
		///  Packs this instance into a byte array using the supplied writer
		/// </summary>
		/// <param name="writer">The BinaryWriter to which to write the packed data</param>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// After the action header comes the nested operand value, which writes its own operand
			// code first.
			base.Pack(writer);
			OperandAndValue.Pack(writer);
		}

		/// <summary>
		///  Creates a new instance of the OltRuleActionSetOutputField structure that is a copy of this instance.
		/// </summary>
		/// <returns>A new instance of the OltRuleActionSetOutputField structure that is an exact copy of this instance.</returns>
		public OltRuleActionSetOutputField CloneSpecific()
		{
			OltRuleActionSetOutputField copy = new OltRuleActionSetOutputField();
			// A deep copy, so the clone does not share the nested operand value.
			copy.OperandAndValue = (OltRuleFieldOperandValue)OperandAndValue.Clone();
			return copy;
		}

		/// <summary>
		///  Gets the number of bytes this instance will occupy when serialized.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// The length comes from the nested value, including its operand bytes and payload.
			length += ((IHasByteLength)OperandAndValue).GetByteLength(); // operand and value
			return length;
		}

		/// <summary>
		///  Performs tasks to unpack the data specific to the classified type
		/// </summary>
		/// <param name="reader">The BinaryReader from which to read the packed data</param>
		protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
		{
			// The nested failure path is kept so errors point inside the operand value.
			try { OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader); }
			catch( MessageUnpackException exc ) { throw new MessageUnpackException("OperandAndValue", exc.FailurePath); }
			// Remaining stream bytes are kept as unparsed data, so this expects to be given only
			// its own data.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)reader.BaseStream.Length - (int)reader.BaseStream.Position));
		}

		/// <summary>
		/// Overrides the base Clone to return this subtype.
		/// </summary>
		public override object Clone()
		{ return CloneSpecific(); }
	}
}
