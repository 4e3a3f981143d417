using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This classifier field specifies an 8-bit value to match with the corresponding TELBEZO OLT Classification and Marking TLV fields for IPv4/IPv6, referencing the Next Header field, respectively.
	/// </summary>
	public class TelbezoOnuClassifClauseNxtHdr : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseNxtHdr>
	{
		private BoundedList<byte> reserved;
		private byte val;
		private TelbezoOnuClassifOperator op;

		public TelbezoOnuClassifClauseNxtHdr()
		{
			// The list is created at exactly 15 entries, so the Reserved setter only accepts lists
			// with the same 15/15 bounds, and packing always writes 15 bytes here.
			reserved = new BoundedList<byte>(15, 15);
			val = (byte)0;
			// NeverMatch is the default operator, so a clause built with the parameterless
			// constructor matches nothing until Op is set.
			op = TelbezoOnuClassifOperator.NeverMatch;

			// This writes the base property directly because the override below only accepts
			// NxtHdr. It pins the clause kind that the base class keeps for this type.
			base.Field = TelbezoOnuClassifField.NxtHdr;
		}

		/// <summary>
		/// This chains to the parameterless constructor first, so the reserved list and Field are
		/// in place before Val and Op are set. Setting them can raise property-changed events.
		/// </summary>
		public TelbezoOnuClassifClauseNxtHdr(byte val, TelbezoOnuClassifOperator op)
			: this()
		{
			this.Val = val;
			this.Op = op;
		}

		/// <summary>
		/// Reserved bytes (set to 0)
		/// </summary>
		/// <remarks>
		/// Collection must contain at least 15 entries<br />
		/// Collection cannot contain more than 15 entries<br />
		/// </remarks>
		public BoundedList<byte> Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				// This is a reference comparison, so assigning the same list instance raises no
				// change event. The null check comes after it, so assigning null while the field
				// is non-null still throws.
				if (value == this.Reserved)
				{
					return;
				}

				if (null == value)
				{
					throw new ArgumentNullException();
				}

				// Only lists whose bounds match the current 15/15 are accepted. This keeps Pack,
				// Unpack and GetSpecificByteLength in agreement on the reserved length.
				if (value.MinimumEntries != reserved.MinimumEntries ||
					value.MaximumEntries != reserved.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				reserved = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		/// <summary>
		/// The value to match
		/// </summary>
		/// <remarks>
		/// </remarks>
		public byte Val
		{
			get
			{
				return val;
			}
			set
			{
				// Assigning an equal value is ignored, so listeners only hear about real changes.
				if (value == this.Val)
				{
					return;
				}

				val = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}

		/// <summary>
		/// The operation to perform if matched
		/// </summary>
		/// <remarks>
		/// </remarks>
		public TelbezoOnuClassifOperator Op
		{
			get
			{
				return op;
			}
			set
			{
				if (value == this.Op)
				{
					return;
				}

				op = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}

		/// <summary>
		/// The classifier field
		/// </summary>
		/// <remarks>
		/// This field is fixed in derived classes.
		/// </remarks>
		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{
				// Setting the same kind again is silently accepted and stores nothing. Any other
				// kind throws, so a NxtHdr clause can never be relabelled.
				if (value != TelbezoOnuClassifField.NxtHdr)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from NxtHdr");
				}
			}
		}

		/// <summary>
		/// Compares this structure to another of the same type by value
		/// </summary>
		/// <param name="other">The structure to compare this one to</param>
		/// <returns>True if the all fields of the other structure match this one, false if not</returns>
		public bool Equals(TelbezoOnuClassifClauseNxtHdr other)
		{
			if (other == null)
			{
				return false;
			}

			// The base comparison runs first. Reserved is then compared entry by entry rather than
			// by reference, so two clauses holding separate but equal lists count as equal.
			return base.Equals(other) && this.Reserved.EntriesEqual(other.Reserved) && this.Val.Equals(other.Val) && this.Op.Equals(other.Op);
		}

		/// <summary>
		/// Compares this structure to another of the same type by value
		/// </summary>
		/// <param name="other">The structure to compare this one to</param>
		/// <returns>True if the all fields of the other structure match this one, false if not</returns>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			return
				other != null &&
				typeof(TelbezoOnuClassifClauseNxtHdr).IsAssignableFrom(other.GetType()) &&
				this.Equals((TelbezoOnuClassifClauseNxtHdr)other);
		}

		/// <summary>
		/// Pack this structure to bytes
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The base fields are written before the specific ones. Unpacking must read them in
			// the same order, so the order here must not change.
			base.Pack(writer);
			for (int i = 0; i < this.Reserved.Count; i++)
			{
				writer.Write(this.Reserved[i]);
			}
			writer.Write(this.Val);
			// The operator is written as one byte, so its enum values must fit in a byte.
			writer.Write((byte)(this.Op));
		}

		public TelbezoOnuClassifClauseNxtHdr CloneSpecific()
		{
			TelbezoOnuClassifClauseNxtHdr __result = new TelbezoOnuClassifClauseNxtHdr();
			// The reserved list is cloned rather than shared, so changing the copy's reserved
			// bytes does not affect this instance.
			__result.Reserved = this.Reserved.Clone();
			__result.Val = this.Val;
			__result.Op = this.Op;

			return __result;
		}

		/// <summary>
		/// This counts only the fields written after the base part: 15 reserved bytes + 1 value
		/// byte + 1 operator byte = 17. It must change together with Pack and Unpack.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int __size = 0;
			__size += 15;
			__size += 1;
			__size += 1;
			return __size;
		}

		/// <summary>
		/// Each field sits in its own try block, so a short or failed read is reported with the
		/// name of the field that failed. The original exception is not kept.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// This loop fills the existing 15-entry list in place, so exactly as many bytes
				// are read as Pack wrote.
				for (int i = 0; i < this.Reserved.Count; i++)
				{
					this.Reserved[i] = (byte)reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}

			try
			{
				this.Val = (byte)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}

			try
			{
				// The byte is cast to the enum without checking its range, so an unknown operator
				// code is kept as a raw value.
				this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Op");
			}
		}

		/// <summary>
		/// Returns a copy of this structure
		/// </summary>
		/// <remarks>
		/// This function is just a wrapper around CloneSpecific
		/// </remarks>
		/// <returns></returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

	}

	/// <summary>
	/// This describes the structure to the message framework. The field descriptors are listed in
	/// the same order as the bytes on the wire.
	/// </summary>
	internal class TelbezoOnuClassifClauseNxtHdrDescriptor : StructureDescriptor<TelbezoOnuClassifClauseNxtHdr>
	{
		public TelbezoOnuClassifClauseNxtHdrDescriptor()
			: base("TelbezoOnuClassifClauseNxtHdr", "Telbezo ONU Classif Clause Nxt Hdr", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
		{

		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TelbezoOnuClassifClauseNxtHdr_ReservedFieldDescriptor(),
				new TelbezoOnuClassifClauseNxtHdr_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseNxtHdr_OpFieldDescriptor(),
			};
		}
	}

	internal class TelbezoOnuClassifClauseNxtHdr_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseNxtHdr>
	{
		public TelbezoOnuClassifClauseNxtHdr_ReservedFieldDescriptor()
			: base("Reserved", "Reserved", "Reserved bytes (set to 0)")
		{
		}

		public override FieldOptions Options
		{
			get
			{
				// Fixed marks the reserved list as fixed in length, matching the 15/15 bounds
				// enforced by the setter.
				return FieldOptions.Fixed;
			}
		}

		public override IListFieldInfo GetListInfo()
		{
			// These bounds must match the list created in the constructor. If they differ, the
			// Reserved setter will reject lists built from them.
			return new ListFieldInfo<byte>(15, 15, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseNxtHdr parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(TelbezoOnuClassifClauseNxtHdr parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}

	internal class TelbezoOnuClassifClauseNxtHdr_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseNxtHdr>
	{
		public TelbezoOnuClassifClauseNxtHdr_ValFieldDescriptor()
			: base("Val", "Val", "The value to match")
		{
		}

		public override byte GetValue(TelbezoOnuClassifClauseNxtHdr parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseNxtHdr parent, byte value)
		{
			parent.Val = value;
		}
	}

	internal class TelbezoOnuClassifClauseNxtHdr_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseNxtHdr>
	{
		public TelbezoOnuClassifClauseNxtHdr_OpFieldDescriptor()
			: base("Op", "Op", "The operation to perform if matched")
		{
		}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseNxtHdr parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseNxtHdr parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
