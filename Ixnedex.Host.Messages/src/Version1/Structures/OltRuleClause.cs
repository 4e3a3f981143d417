/*
 * Holds one OLT rule clause: a field selector, a 64-bit lookup value and an operator, with change
 * notification for each property. It packs to 10 bytes, with FieldSelect and Op taking one byte
 * each around an 8-byte LookupValue, and Unpack reads them back in that order. A new clause
 * defaults to FieldSelect Da, LookupValue 0 and Op NeverMatch. The descriptors give the framework
 * named access to the structure and to each of its three fields through the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	public class OltRuleClause : PackableNotifyBase, ICustomType, IEquatable<OltRuleClause>
	{
		private OltFieldSelect fieldSelect;
		private UInt64 lookupValue;
		private RuleOp op;

		public OltRuleClause()
		{
			fieldSelect = OltFieldSelect.Da;
			lookupValue = 0;
			op = RuleOp.NeverMatch;
		}

		public OltRuleClause(OltFieldSelect fieldSelect, UInt64 lookupValue, RuleOp op)
			: this()
		{
			FieldSelect = fieldSelect;
			LookupValue = lookupValue;
			Op = op;
		}

		 /// <summary>
		 /// Setters raise PropertyChanged only when the value changes. As a result, the
		 /// constructor's assignments after this() raise nothing for arguments that equal the
		 /// defaults.
		 /// </summary>
		 public OltFieldSelect FieldSelect
		{
			get { return fieldSelect; }
			set
			{
				if (value == FieldSelect)
					return;
				fieldSelect = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FieldSelect"));
			}
		}

		 public UInt64 LookupValue
		{
			get { return lookupValue; }
			set
			{
				if (value == LookupValue)
					return;
				lookupValue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LookupValue"));
			}
		}

		 public RuleOp Op
		{
			get { return op; }
			set
			{
				if (value == Op)
					return;
				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}

		public bool Equals(OltRuleClause other)
		{
			if(other == null)
				return false;
			if( !FieldSelect.Equals( other.FieldSelect ) )
				return false;
			if( !LookupValue.Equals( other.LookupValue ) )
				return false;
			if( !Op.Equals( other.Op ) )
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			// The enum is narrowed to a byte so it takes one byte on the wire. For example,
			// LookupValue 0x0102 follows it as 02 01 00 00 00 00 00 00 (little-endian), and the Op
			// byte comes last.
			writer.Write((byte)FieldSelect);
			writer.Write(LookupValue);
			writer.Write((byte)Op);
		}

		public OltRuleClause Clone()
		{
			OltRuleClause ret = new OltRuleClause();
			ret.FieldSelect = FieldSelect;
			ret.LookupValue = LookupValue;
			ret.Op = Op;
			return ret;
		}

		/// <summary>
		/// 1 + 8 + 1 = 10 bytes, matching Pack.
		/// </summary>
		public int GetByteLength()
		{
			int len = 0;
			len += 1;
			len += 8;
			len += 1;
			return len;
		}

		/// <summary>
		/// Each byte read is cast straight to its enum. A C# enum cast does not check that the
		/// value is a defined member, so an unknown byte is stored as it is.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { FieldSelect = (OltFieldSelect)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("FieldSelect"); }
			try { LookupValue = reader.ReadUInt64(); }
			catch (Exception) { throw new MessageUnpackException("LookupValue"); }
			try { Op = (RuleOp)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Op"); }
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	 class OltRuleClauseDescriptor : StructureDescriptor<OltRuleClause>
	{
		public OltRuleClauseDescriptor()
			: base(
				"OltRuleClause",
				"OLT Rule Clause",
				"OLT single rule clause",
				Categories.Classification,
				null
			)
		{
		}

		/// <summary>
		/// Field descriptors are listed in the same order that Pack writes the fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OltRuleClause_FieldSelectFieldDescriptor(),
				new OltRuleClause_LookupValueFieldDescriptor(),
				new OltRuleClause_OpFieldDescriptor(),
			};
		}
	}

	 class OltRuleClause_FieldSelectFieldDescriptor : FieldDescriptor<OltFieldSelect, OltRuleClause>
	{
		public OltRuleClause_FieldSelectFieldDescriptor()
			: base(
				"FieldSelect",
				"Field Select",
				"OLT field selector"
			)
		{
		}
		public override OltFieldSelect GetValue(OltRuleClause parent)
		{
			return parent.FieldSelect;
		}

		public override void SetValue(OltRuleClause parent, OltFieldSelect value)
		{
			parent.FieldSelect = value;
		}
	}

	 /// <summary>
	 /// LookupValue is exposed as a raw UInt64; any value is accepted.
	 /// </summary>
	 class OltRuleClause_LookupValueFieldDescriptor : FieldDescriptor<UInt64, OltRuleClause>
	{
		public OltRuleClause_LookupValueFieldDescriptor()
			: base(
				"LookupValue",
				"Lookup Value",
				"OLT lookup value to match"
			)
		{
		}
		public override UInt64 GetValue(OltRuleClause parent)
		{
			return parent.LookupValue;
		}

		public override void SetValue(OltRuleClause parent, UInt64 value)
		{
			parent.LookupValue = value;
		}
	}

	 class OltRuleClause_OpFieldDescriptor : FieldDescriptor<RuleOp, OltRuleClause>
	{
		public OltRuleClause_OpFieldDescriptor()
			: base(
				"Op",
				"Op",
				"Operator to use"
			)
		{
		}
		public override RuleOp GetValue(OltRuleClause parent)
		{
			return parent.Op;
		}

		public override void SetValue(OltRuleClause parent, RuleOp value)
		{
			parent.Op = value;
		}
	}
}
