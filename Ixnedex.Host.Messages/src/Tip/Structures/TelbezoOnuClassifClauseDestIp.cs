using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;

/* Structure TelbezoOnuClassifClauseDestIp 
* TELBEZO ONU Classification 6 bytes 
*/
namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO ONU Classification 6 bytes
	/// </summary>
	public class TelbezoOnuClassifClauseDestIp : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDestIp>
	{
		private BoundedList<byte> reserved;
		private IpAddress val;
		private TelbezoOnuClassifOperator op;

		/// <summary>
		/// Constructs a TelbezoOnuClassifClauseDestIp
		/// </summary>
		public TelbezoOnuClassifClauseDestIp()
		{
			// Both minimum and maximum are 2, so the list holds exactly two bytes; the Reserved
			// setter requires a replacement to have the same bounds.
			reserved = new BoundedList<byte>(2, 2);
			val = new IpAddress();
			op = TelbezoOnuClassifOperator.NeverMatch;
			// The base field is set directly, because the overridden Field setter only checks the
			// value and never stores it.
			base.Field = TelbezoOnuClassifField.DestIp;
		}
		/// <summary>
		/// Constructs a TelbezoOnuClassifClauseDestIp
		/// </summary>
		/// <param name="val">The value to match</param>
		/// <param name="op">The operation to perform if matched</param>
		public TelbezoOnuClassifClauseDestIp(IpAddress val, TelbezoOnuClassifOperator op)
			: this()
		{
			Val = val;
			Op = op;
		}
		/// <summary>
		/// Gets or sets the reserved bytes (set to 0).
		/// </summary>
		public BoundedList<byte> Reserved
		{
			get { return reserved; }
			set
			{
				// Reserved is compared by reference, unlike Val, which goes through the ==
				// operator.
				if (ReferenceEquals(value, Reserved)) { return; }
				if (ReferenceEquals(value, null)) { throw new ArgumentNullException(); }
				// A list with other bounds would change the packed size and break the fixed 2-byte
				// layout.
				if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
		/// <summary>
		/// Gets or sets the value to match.
		/// </summary>
		public IpAddress Val
		{
			get { return val; }
			set
			{
				if (value == Val) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				val = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}
		/// <summary>
		/// Gets or sets the operation to perform if matched.
		/// </summary>
		public TelbezoOnuClassifOperator Op
		{
			get { return op; }
			set
			{
				if (value == Op) { return; }

				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}
		/// <summary>
		/// Gets the classifying field; it is fixed to DestIp.
		/// </summary>
		public override TelbezoOnuClassifField Field
		{
			get { return base.Field; }
			set
			{
				// Setting DestIp again is silently ignored; any other value throws.
				if (value != TelbezoOnuClassifField.DestIp)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from DestIp");
				}
			}
		}
		#region IEquatable<TelbezoOnuClassifClauseDestIp> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoOnuClassifClauseDestIp other)
		{
			if (ReferenceEquals(other, null)) { return false; }

			// Reserved is compared by content, so two clauses with different reserved bytes are
			// not equal.
			return base.Equals(other) && Reserved.EntriesEqual(other.Reserved) && Val.Equals(other.Val) && Op.Equals(other.Op);
		}
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			return other is TelbezoOnuClassifClauseDestIp && Equals((TelbezoOnuClassifClauseDestIp)other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this structure into a stream.
		/// </summary>
		/// <param name="writer">Stream to write structure to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The write order is classifier, 2 reserved bytes, 4 address bytes, then 1 Op byte.
			// Unpack must read in this same order.
			for (int i = 0; i < Reserved.Count; i++)
			{
				writer.Write(Reserved[i]);
			}
			Val.Pack(writer);
			writer.Write((byte)Op);
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try {
				// The two bytes are read into the existing list, so the list object is kept and no
				// Reserved change event fires.
				for (int i = 0; i < Reserved.Count; i++)
				{
					Reserved[i] = reader.ReadByte();
				}
			} catch (Exception) { throw new MessageUnpackException("Reserved"); }
			try {
				Val.Unpack(reader);
			} catch (Exception) { throw new MessageUnpackException("Val"); }
			try {
				// The byte is cast with no range check.
				Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			} catch (Exception) { throw new MessageUnpackException("Op"); }
		}
		#endregion
		#region IHasByteLength Members

		protected override int GetSpecificByteLength()
		{
			// Only the fields after the classifier are counted: 2 + 4 + 1 = 7 bytes.
			int bytes = 0;
			//Field Reserved
			bytes += 2;
			//Field Val
			bytes += 4;
			//Field Op
			bytes += 1;
			return bytes;
		}
		#endregion
		#region ICloneable Members

		public TelbezoOnuClassifClauseDestIp CloneSpecific()
		{
			TelbezoOnuClassifClauseDestIp clone = new TelbezoOnuClassifClauseDestIp();
			// The list and the address are both cloned, so the copy shares no mutable parts with
			// this instance.
			clone.Reserved = this.Reserved.Clone();
			clone.Val = this.Val.Clone();
			clone.Op = this.Op;
			return clone;
		}
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	//Structure Descriptor 
	internal class TelbezoOnuClassifClauseDestIpDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDestIp>
	{
		/// <summary>
		/// Constructs a TelbezoOnuClassifClauseDestIpDescriptor.
		/// </summary>
		public TelbezoOnuClassifClauseDestIpDescriptor() : base("TelbezoOnuClassifClauseDestIp", "Telbezo ONU Classif Clause Dest Ip", "TELBEZO ONU Classification 6 bytes", 
			Categories.Telbezo, null)
		{
		}


		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { 
				new TelbezoOnuClassifClauseDestIp_ReservedFieldDescriptor(),
				new TelbezoOnuClassifClauseDestIp_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseDestIp_OpFieldDescriptor(),
			};
		}
	}

	//Field Descriptors 
	internal class TelbezoOnuClassifClauseDestIp_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseDestIp>
	{
		public TelbezoOnuClassifClauseDestIp_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Reserved bytes (set to 0)") { }
		public override FieldOptions Options { get { return FieldOptions.List; } }

		public override IListFieldInfo GetListInfo()
		{
			// The bounds of 2 and 2 must agree with the list built in the constructor.
			return new ListFieldInfo<byte>(2, 2, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseDestIp parent)
		{
			return parent.Reserved;
		}
		public override void SetValue(TelbezoOnuClassifClauseDestIp parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}
	internal class TelbezoOnuClassifClauseDestIp_ValFieldDescriptor : FieldDescriptor<IpAddress, TelbezoOnuClassifClauseDestIp>
	{
		public TelbezoOnuClassifClauseDestIp_ValFieldDescriptor() : base("Val", "Val", "The value to match") { }

		public override IpAddress GetValue(TelbezoOnuClassifClauseDestIp parent)
		{
			return parent.Val;
		}
		public override void SetValue(TelbezoOnuClassifClauseDestIp parent, IpAddress value)
		{
			parent.Val = value;
		}
	}
	internal class TelbezoOnuClassifClauseDestIp_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDestIp>
	{
		public TelbezoOnuClassifClauseDestIp_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched") { }

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDestIp parent)
		{
			return parent.Op;
		}
		public override void SetValue(TelbezoOnuClassifClauseDestIp parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
