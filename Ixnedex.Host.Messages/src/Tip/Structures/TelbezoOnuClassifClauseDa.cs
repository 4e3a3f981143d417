/*
 * Models an ONU classification clause fixed to the Da field, holding a MAC address to match and an
 * operator to apply. Pack writes the base part, then the MAC and a one-byte operator.
 * UnpackClassifiedFields reads Val and Op back in that order, and GetSpecificByteLength gives
 * their 7-byte share. The descriptor classes route generic get and set through the Val and Op
 * properties, so the setters' checks still apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TelbezoOnuClassifClauseDa : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDa>
	{
		private MacAddress val;
		private TelbezoOnuClassifOperator op;
		
		public TelbezoOnuClassifClauseDa()
        {
			val = new MacAddress();
			// A new clause defaults to the NeverMatch operator and a new MacAddress; Field is set
			// through the base setter, not the override below.
			op = TelbezoOnuClassifOperator.NeverMatch;
			base.Field = TelbezoOnuClassifField.Da;
		}
		
		public TelbezoOnuClassifClauseDa(MacAddress val, TelbezoOnuClassifOperator op) : this()
        {
			this.Val = val;
			this.Op = op;
		}

		[Description("The value to match")]
		[Category("Telbezo")]
		public MacAddress Val
        {
			get { return val; }
			set
			{
				// Equal values exit early with no event; a null MAC is refused after that check.
				if (value == this.Val) return;
				if (value == null) throw new ArgumentNullException();
				val = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));    
			}
		}
		
		[Description("The operation to perform if matched")]
		[Category("Telbezo")]
		public TelbezoOnuClassifOperator Op
        {
			get { return op; }
			set
			{
				if (value == this.Op) return;
				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}
		
		[Description("TELBEZO ONU Classification \"Da\"")]
		public override TelbezoOnuClassifField Field
        {
			get { return base.Field; }
			set
            {
				// Only Da is accepted, and assigning it changes nothing; any other field kind
				// throws.
				if (value != TelbezoOnuClassifField.Da)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Da");
			}
		}
		
		public bool Equals(TelbezoOnuClassifClauseDa other)
		{
			if (other == null) return false;
			if (base.Equals(other)
				&& Val.Equals(other.Val)
				&& Op.Equals(other.Op)) return true;
			return false;
		}
		
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// Null and clauses of other types compare unequal; subclasses of this type pass the
			// IsAssignableFrom test.
			if ((other == null) || (!typeof(TelbezoOnuClassifClauseDa).IsAssignableFrom(other.GetType()))) return false;
			return this.Equals((TelbezoOnuClassifClauseDa)other);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			this.Val.Pack(writer);
			// The operator goes out as its numeric value in one byte, matching the ReadByte in
			// UnpackClassifiedFields.
			writer.Write((byte)this.Op);
		}
		
		public TelbezoOnuClassifClauseDa CloneSpecific()
		{
			// Val is cloned rather than shared; Field comes from the constructor.
			TelbezoOnuClassifClauseDa ret = new TelbezoOnuClassifClauseDa();
			ret.Val = this.Val.Clone();
			ret.Op = this.Op;
			return ret;
		}
        
        protected override int GetSpecificByteLength()
        {
        int ret = 0;
        // Worked total: MAC 6 + operator 1 = 7 bytes beyond the base part.
        ret += 6;
        ret += 1;
        return ret;
        }
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			// Val is filled in place; any failure becomes a MessageUnpackException naming the
			// field.
			try { this.Val.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Val"); }
			// The enum cast does not check the byte against the defined operator values, so any
			// byte from 0 to 255 is stored as read.
			try { this.Op = (TelbezoOnuClassifOperator)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Op"); }
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
    
	internal class TelbezoOnuClassifClauseDaDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDa>
	{
		public TelbezoOnuClassifClauseDaDescriptor() : 
                base("TelbezoOnuClassifClauseDa", "Telbezo ONU Classif Clause Da", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
            
		}
		            
		public override IEnumerable<IFieldDescriptor> GetFields() 
        {
			// Lists Val then Op, the same order they take on the wire.
			return new IFieldDescriptor[] {
				new TelbezoOnuClassifClauseDa_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseDa_OpFieldDescriptor()
			};
		}
	}
	internal class TelbezoOnuClassifClauseDa_ValFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuClassifClauseDa>
	{
		public TelbezoOnuClassifClauseDa_ValFieldDescriptor()
			: base("Val", "Val", "The value to match")
        {
		}
		
		public override MacAddress GetValue(TelbezoOnuClassifClauseDa parent) 
        {
			return parent.Val;
		}
		
		public override void SetValue(TelbezoOnuClassifClauseDa parent, MacAddress value) 
        {
			parent.Val = value;
		}
	}
	internal class TelbezoOnuClassifClauseDa_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDa>
	{
		public TelbezoOnuClassifClauseDa_OpFieldDescriptor()
			: base("Op", "Op", "The operation to perform if matched")
        {
		}
		
		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDa parent) 
        {
			return parent.Op;
		}
		
		public override void SetValue(TelbezoOnuClassifClauseDa parent, TelbezoOnuClassifOperator value) 
        {
			parent.Op = value;
		}
	}
}
