using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This classifier field specifies a 16-bit value to match with the corresponding TELBEZO OLT Classification and Marking TLV fields for IPv4 and IPv6, referencing TCP/UDP port, respectively.
	/// </summary>
	public class TelbezoOnuClassifClauseDestPort : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDestPort>
	{
		private BoundedList<byte> reserved;
		private ushort val;
		private TelbezoOnuClassifOperator op;

		public TelbezoOnuClassifClauseDestPort()
		{
			// The list is created at exactly 4 entries, so the Reserved setter only accepts lists
			// with 4/4 bounds and packing always writes 4 bytes.
			reserved = new BoundedList<byte>(4, 4);
			val = (ushort)0;
			// NeverMatch is the default operator, so a clause built with the parameterless
			// constructor matches nothing until Op is set.
			op = TelbezoOnuClassifOperator.NeverMatch;

			// This writes the base property directly because the override below only accepts
			// DestPort. It pins the clause kind for this type.
			base.Field = TelbezoOnuClassifField.DestPort;
		}

		/// <summary>
		/// This chains to the parameterless constructor first, so the reserved list and Field exist
		/// before Val and Op are set and raise events.
		/// </summary>
		public TelbezoOnuClassifClauseDestPort(ushort val, TelbezoOnuClassifOperator op)
			: this()
		{
			this.Val = val;
			this.Op = op;
		}

		/// <summary>
		/// Reserved bytes (set to 0)
		/// </summary>
		/// <remarks>
		/// Collection must contain at least 4 entries<br />
		/// Collection cannot contain more than 4 entries<br />
		/// </remarks>
		public BoundedList<byte> Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				// This is a reference comparison, so reassigning the same list raises no event.
				// The null check comes after it, so null still throws.
				if (value == this.Reserved)
				{
					return;
				}

				if (null == value)
				{
					throw new ArgumentNullException();
				}

				// Only lists whose bounds match the current 4/4 are accepted. This keeps the
				// packed length constant.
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
		public ushort Val
		{
			get
			{
				return val;
			}
			set
			{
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
				// Setting DestPort again is a no-op. Any other kind throws, so the clause kind
				// cannot change.
				if (value != TelbezoOnuClassifField.DestPort)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from DestPort");
				}
			}
		}

		/// <summary>
		/// Compares this structure to another of the same type by value
		/// </summary>
		/// <param name="other">The structure to compare this one to</param>
		/// <returns>True if the all fields of the other structure match this one, false if not</returns>
		public bool Equals(TelbezoOnuClassifClauseDestPort other)
		{
			if (other == null)
			{
				return false;
			}

			// Reserved is compared by its entries rather than by reference, so separate but equal
			// lists count as equal.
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
				typeof(TelbezoOnuClassifClauseDestPort).IsAssignableFrom(other.GetType()) &&
				this.Equals((TelbezoOnuClassifClauseDestPort)other);
		}

		/// <summary>
		/// Pack this structure to bytes
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The base fields come first. Unpacking relies on this same order.
			base.Pack(writer);
			for (int i = 0; i < this.Reserved.Count; i++)
			{
				writer.Write(this.Reserved[i]);
			}
			// BinaryWriter writes the port value in little-endian order, and ReadUInt16 in Unpack
			// reads it back the same way.
			writer.Write(this.Val);
			writer.Write((byte)(this.Op));
		}

		public TelbezoOnuClassifClauseDestPort CloneSpecific()
		{
			TelbezoOnuClassifClauseDestPort __result = new TelbezoOnuClassifClauseDestPort();
			__result.Reserved = this.Reserved.Clone();
			__result.Val = this.Val;
			__result.Op = this.Op;

			return __result;
		}

		protected override int GetSpecificByteLength()
		{
			int __size = 0;
			// This counts only the specific fields: 4 reserved bytes + 2 port bytes + 1 operator
			// byte = 7. It must change together with Pack and Unpack.
			__size += 4;
			__size += 2;
			__size += 1;
			return __size;
		}

		/// <summary>
		/// Each field is read in its own try block, so a failed or short read is reported with the
		/// name of the field that failed.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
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
				// ReadUInt16 needs 2 bytes. A stream that ends early fails here and is reported as
				// "Val".
				this.Val = (ushort)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}

			try
			{
				// The operator byte is cast without a range check, so unknown codes are kept as
				// raw enum values.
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

	internal class TelbezoOnuClassifClauseDestPortDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDestPort>
	{
		public TelbezoOnuClassifClauseDestPortDescriptor()
			: base("TelbezoOnuClassifClauseDestPort", "Telbezo ONU Classif Clause Dest Port", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
		{

		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor(),
				new TelbezoOnuClassifClauseDestPort_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseDestPort_OpFieldDescriptor(),
			};
		}
	}

	internal class TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseDestPort>
	{
		public TelbezoOnuClassifClauseDestPort_ReservedFieldDescriptor()
			: base("Reserved", "Reserved", "Reserved bytes (set to 0)")
		{
		}

		public override FieldOptions Options
		{
			get
			{
				// Fixed marks the reserved list as fixed in length, matching the setter's 4/4
				// bounds.
				return FieldOptions.Fixed;
			}
		}

		public override IListFieldInfo GetListInfo()
		{
			// These bounds must match the list created in the constructor, or the Reserved setter
			// rejects lists built from them.
			return new ListFieldInfo<byte>(4, 4, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseDestPort parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(TelbezoOnuClassifClauseDestPort parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}

	internal class TelbezoOnuClassifClauseDestPort_ValFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuClassifClauseDestPort>
	{
		public TelbezoOnuClassifClauseDestPort_ValFieldDescriptor()
			: base("Val", "Val", "The value to match")
		{
		}

		public override ushort GetValue(TelbezoOnuClassifClauseDestPort parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseDestPort parent, ushort value)
		{
			parent.Val = value;
		}
	}

	internal class TelbezoOnuClassifClauseDestPort_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDestPort>
	{
		public TelbezoOnuClassifClauseDestPort_OpFieldDescriptor()
			: base("Op", "Op", "The operation to perform if matched")
		{
		}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDestPort parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseDestPort parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
