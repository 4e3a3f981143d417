using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{

	/// <summary>
	/// Using the OLT
	/// </summary>
	public sealed class OltRuleClause :
		PackableBase,
		ICustomType,
		IEquatable<OltRuleClause>
	{
		#region Cstor

		/// <summary>
		/// Default Cstor
		/// </summary>
		public OltRuleClause()
		{
			// The defaults use NeverMatch, so a new clause matches nothing until it is configured.
			fieldSelect = OltFieldSelect.Reserved;
			leftMask = 0;
			rightMask = 0;
			lookupValue = 0;
			op = OltRuleOp.NeverMatch;
		}

		#endregion

		/// <summary>
		/// OLT field selector
		/// </summary>
		public OltFieldSelect FieldSelect
		{
			get { return fieldSelect; }
			set { fieldSelect = value; }
		}

		/// <summary>
		/// Number of bits to mask off the left of the value
		/// </summary>
		public byte LeftMask
		{
			get { return leftMask; }
			set { leftMask = value; }
		}

		/// <summary>
		/// Number of bits to mask off the right of the value
		/// </summary>
		public byte RightMask
		{
			get { return rightMask; }
			set { rightMask = value; }
		}

		/// <summary>
		/// OLT lookup value to match
		/// </summary>
		public ulong LookupValue
		{
			get { return lookupValue; }
			set { lookupValue = value; }
		}

		/// <summary>
		/// Operator to use
		/// </summary>
		public OltRuleOp Op
		{
			get { return op; }
			set { op = value; }
		}

		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public bool Equals(OltRuleClause other)
		{
			if ((object)other == null)
				return false;
			return
				FieldSelect.Equals(other.FieldSelect) &&
				LeftMask.Equals(other.LeftMask) &&
				RightMask.Equals(other.RightMask) &&
				LookupValue.Equals(other.LookupValue) &&
				Op.Equals(other.Op);
		}

		/// <summary>
		/// Encodes this structure to a stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Wire layout: selector byte, left mask, right mask, 8-byte lookup value, op byte, for
			// 12 bytes in all.
			writer.Write((byte)FieldSelect);
			writer.Write(LeftMask);
			writer.Write(RightMask);
			// The 64-bit value is written little-endian by BinaryWriter, whatever width the
			// selected field has.
			writer.Write(LookupValue);
			writer.Write((byte)Op);
		}

		/// <summary>
		/// Clones this
		/// </summary>
		public OltRuleClause Clone()
		{
			OltRuleClause ar = new OltRuleClause();
			ar.FieldSelect = FieldSelect;
			ar.LeftMask = LeftMask;
			ar.RightMask = RightMask;
			ar.LookupValue = LookupValue;
			ar.Op = Op;
			return ar;
		}

		/// <summary>
		/// Calculates the actual byte length.
		/// </summary>
		public int GetByteLength()
		{
			// 1+1+1+8+1 = 12 bytes; must match Pack and Unpack.
			int length = 0;
			length++;
			length++;
			length++;
			length += 8;
			length++;
			return length;
		}

		/// <summary>
		/// Decodes this structure from a stream.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Enum casts accept any byte, so unknown selector or op codes survive a round trip
			// without error.
			FieldSelect = (OltFieldSelect)reader.ReadByte();
			LeftMask = reader.ReadByte();
			RightMask = reader.ReadByte();
			LookupValue = reader.ReadUInt64();
			Op = (OltRuleOp)reader.ReadByte();
		}


		#region ICloneable

		/// <summary>
		/// Explicit ICloneable implementation so the public Clone can return the typed clause.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Data Members

		private OltFieldSelect fieldSelect;
		private byte leftMask;
		private byte rightMask;
		private ulong lookupValue;
		private OltRuleOp op;

		#endregion
	}
}
