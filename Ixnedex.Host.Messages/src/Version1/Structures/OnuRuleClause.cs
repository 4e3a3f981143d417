/*
 * Holds one ONU rule clause: a byte index that selects the field, a 64-bit lookup value and an
 * operator. The clause packs as 1 + 8 + 1 bytes in that order and defaults to index 0, value 0 and
 * NeverMatch. Unlike OltRuleClause, the selector here is a plain byte rather than an enum. The
 * other classes describe this structure and several byte- or UInt16-backed enums to the message
 * framework. Each gets a name, display name, description and category, and each enum also gets its
 * list of named values with their numeric codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	 public class OnuRuleClause : PackableNotifyBase, ICustomType, IEquatable<OnuRuleClause>
	{
		private byte fieldSelectIdx;
		private UInt64 lookupValue;
		private RuleOp op;

		public OnuRuleClause()
		{
			fieldSelectIdx = 0;
			lookupValue = 0;
			op = RuleOp.NeverMatch;
		}

		public OnuRuleClause(byte fieldSelectIdx, UInt64 lookupValue, RuleOp op)
			: this()
		{
			FieldSelectIdx = fieldSelectIdx;
			LookupValue = lookupValue;
			Op = op;
		}

		 /// <summary>
		 /// There is no range check: any byte from 0 to 255 is accepted and packed unchanged.
		 /// </summary>
		 public byte FieldSelectIdx
		{
			get { return fieldSelectIdx; }
			set
			{
				if (value == FieldSelectIdx)
					return;
				fieldSelectIdx = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FieldSelectIdx"));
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

		/// <summary>
		/// Compares all three fields by value. The fields are plain values, so Clone copies them
		/// directly.
		/// </summary>
		public bool Equals(OnuRuleClause other)
		{
			if(other == null)
				return false;
			if( !FieldSelectIdx.Equals( other.FieldSelectIdx ) )
				return false;
			if( !LookupValue.Equals( other.LookupValue ) )
				return false;
			if( !Op.Equals( other.Op ) )
				return false;
			return true;
		}

		/// <summary>
		/// FieldSelectIdx is already a byte and is written as it is, and Op is narrowed to one
		/// byte. LookupValue takes 8 little-endian bytes, so index 3 with value 1 packs as 03 01 00
		/// 00 00 00 00 00 00, followed by the Op byte.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(FieldSelectIdx);
			writer.Write(LookupValue);
			writer.Write((byte)Op);
		}

		public OnuRuleClause Clone()
		{
			OnuRuleClause ret = new OnuRuleClause();
			ret.FieldSelectIdx = FieldSelectIdx;
			ret.LookupValue = LookupValue;
			ret.Op = Op;
			return ret;
		}

		public int GetByteLength()
		{
			int len = 0;
			len += 1;
			len += 8;
			len += 1;
			return len;
		}

		/// <summary>
		/// Reads in Pack's order and casts the Op byte without checking that it names a defined
		/// RuleOp. A failed read is reported as a MessageUnpackException naming the field, and
		/// fields read before it keep their new values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { FieldSelectIdx = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("FieldSelectIdx"); }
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

	 /// <summary>
	 /// Listed under Categories.Classification with a null final argument, the same as
	 /// OltRuleClauseDescriptor.
	 /// </summary>
	 class OnuRuleClauseDescriptor : StructureDescriptor<OnuRuleClause>
	{
		public OnuRuleClauseDescriptor()
			: base(
				"OnuRuleClause",
				"ONU Rule Clause",
				"ONU single rule clause",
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
				new OnuRuleClause_FieldSelectIdxFieldDescriptor(),
				new OnuRuleClause_LookupValueFieldDescriptor(),
				new OnuRuleClause_OpFieldDescriptor(),
			};
		}
	}

	 class OnuRuleClause_FieldSelectIdxFieldDescriptor : FieldDescriptor<byte, OnuRuleClause>
	{
		public OnuRuleClause_FieldSelectIdxFieldDescriptor()
			: base(
				"FieldSelectIdx",
				"Field Select Idx",
				"ONU field selector for this clause"
			)
		{
		}
		public override byte GetValue(OnuRuleClause parent)
		{
			return parent.FieldSelectIdx;
		}

		public override void SetValue(OnuRuleClause parent, byte value)
		{
			parent.FieldSelectIdx = value;
		}
	}

	 class OnuRuleClause_LookupValueFieldDescriptor : FieldDescriptor<UInt64, OnuRuleClause>
	{
		public OnuRuleClause_LookupValueFieldDescriptor()
			: base(
				"LookupValue",
				"Lookup Value",
				"Lookup value to check against"
			)
		{
		}
		public override UInt64 GetValue(OnuRuleClause parent)
		{
			return parent.LookupValue;
		}

		public override void SetValue(OnuRuleClause parent, UInt64 value)
		{
			parent.LookupValue = value;
		}
	}

	 class OnuRuleClause_OpFieldDescriptor : FieldDescriptor<RuleOp, OnuRuleClause>
	{
		public OnuRuleClause_OpFieldDescriptor()
			: base(
				"Op",
				"Op",
				"Operator to use"
			)
		{
		}
		public override RuleOp GetValue(OnuRuleClause parent)
		{
			return parent.Op;
		}

		public override void SetValue(OnuRuleClause parent, RuleOp value)
		{
			parent.Op = value;
		}
	}

	 /// <summary>
	 /// Each entry pairs a name, a display name and a description with the enum member's code,
	 /// converted to the descriptor's storage type (byte here).
	 /// </summary>
	 class OnuRateUnitsDescriptor : EnumDescriptor<OnuRateUnits, byte>
	{
		public OnuRateUnitsDescriptor() : base( 
			"OnuRateUnits",
			"ONU Rate Units",
			"Traffic rate units",
			Categories.SwitchProvisioning,
			false
		)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>(
					"Kbps",
					"Kbps",
					"Kilobits per second",
					(byte)OnuRateUnits.Kbps
				),
				new EnumEntryDescriptor<byte>(
					"FramesPerSec",
					"Frames Per Sec",
					"Frames per second",
					(byte)OnuRateUnits.FramesPerSec
				),
			};
		}
	}

	 class OnuPriTypeDescriptor : EnumDescriptor<OnuPriType, byte>
	{
		public OnuPriTypeDescriptor() : base( 
			"OnuPriType",
			"ONU Pri Type",
			"Priority mode types",
			Categories.PortManagement,
			false
		)
		{
		}

		/// <summary>
		/// Lists three entries; their numeric codes come from the OnuPriType members, not from this
		/// list.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>(
					"Cos",
					"Cos",
					"VLAN CoS",
					(byte)OnuPriType.Cos
				),
				new EnumEntryDescriptor<byte>(
					"Tos",
					"Tos",
					"VLAN ToS",
					(byte)OnuPriType.Tos
				),
				new EnumEntryDescriptor<byte>(
					"DiffServ",
					"Diff Serv",
					"DiffServ/Traffic Class",
					(byte)OnuPriType.DiffServ
				),
			};
		}
	}

	 /// <summary>
	 /// Uses UInt16 as the storage type, so the entry type and the casts in GetEntries are UInt16
	 /// as well; all three must agree.
	 /// </summary>
	 class OnuInfoExtensionTypeDescriptor : EnumDescriptor<OnuInfoExtensionType, UInt16>
	{
		public OnuInfoExtensionTypeDescriptor() : base( 
			"OnuInfoExtensionType",
			"ONU Info Extension Type",
			"Types of extensions supported for ONU info",
			Categories.OnuManagement,
			false
		)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
		{
			return new EnumEntryDescriptor<UInt16>[]
			{
				new EnumEntryDescriptor<UInt16>(
					"Ixnedex",
					"Ixnedex",
					"Ixnedex extensions supported",
					(UInt16)OnuInfoExtensionType.Ixnedex
				),
			};
		}
	}

	 /// <summary>
	 /// The only enum descriptor here that passes true as the last constructor argument; the others
	 /// pass false.
	 /// </summary>
	 class OnuGlobalRulesFlagsDescriptor : EnumDescriptor<OnuGlobalRulesFlags, byte>
	{
		public OnuGlobalRulesFlagsDescriptor() : base( 
			"OnuGlobalRulesFlags",
			"ONU Global Rules Flags",
			"ONU global rule flags",
			Categories.Classification,
			true
		)
		{
		}

		/// <summary>
		/// Builds a new array on each call, so callers cannot rely on getting the same instance
		/// back.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>(
					"ResumeTraffic",
					"Resume Traffic",
					"Resume traffic after applying rules",
					(byte)OnuGlobalRulesFlags.ResumeTraffic
				),
				new EnumEntryDescriptor<byte>(
					"StopTraffic",
					"Stop Traffic",
					"Stop traffic before applying rules",
					(byte)OnuGlobalRulesFlags.StopTraffic
				),
				new EnumEntryDescriptor<byte>(
					"EraseRules",
					"Erase Rules",
					"Erase all rules before applying rules",
					(byte)OnuGlobalRulesFlags.EraseRules
				),
			};
		}
	}
}
