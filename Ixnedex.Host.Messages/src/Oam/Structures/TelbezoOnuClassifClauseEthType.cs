/*
 * Models a classification clause that matches on Ethernet type: four reserved bytes, a 16-bit
 * value to match and a one-byte operator, after whatever the base clause packs. Each field has a
 * descriptor class that lets the framework get and set it generically. Pack writes the fields in
 * declaration order, and UnpackClassifiedFields reads them back in the same order, wrapping each
 * read failure in a MessageUnpackException that names the field. The constructor fixes the Field
 * classifier to EthType, and it cannot be changed afterwards.
 */
#region
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
#endregion
namespace Ixnedex.Host.Messages.Oam.Structures
{
#region Field Descriptor Classes
	internal class TelbezoOnuClassifClauseEthType_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseEthType>
	{
		public TelbezoOnuClassifClauseEthType_ReservedFieldDescriptor()
			: base("Reserved", "Reserved", "Reserved bytes (set to 0)")
		{
		}
		public override FieldOptions Options
		{
			get
			{
				return FieldOptions.AutomaticComplexHex;
			}
		}
		/// <summary>
		/// Both bounds are 4, matching the BoundedList(4, 4) the constructor creates; the Reserved
		/// setter rejects any list with other bounds.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			// This structure is specified to always be constrained to 4 entries
			// thus we should return a ListInfo with the min and max entries set to '4'
			return new ListFieldInfo<byte>(
				4,
				4,
				null
				);
		}
		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseEthType parent)
		{
			return parent.Reserved;
		}
		public override void SetValue(TelbezoOnuClassifClauseEthType parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}
	
	internal class TelbezoOnuClassifClauseEthType_ValFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuClassifClauseEthType>
	{
		public TelbezoOnuClassifClauseEthType_ValFieldDescriptor()
			: base("Val", "Val", "The value to match")
		{
		}
		public override ushort GetValue(TelbezoOnuClassifClauseEthType parent)
		{
			return parent.Val;
		}
		public override void SetValue(TelbezoOnuClassifClauseEthType parent, ushort value)
		{
			parent.Val = value;
		}
	}
	
	internal class TelbezoOnuClassifClauseEthType_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseEthType>
	{
		public TelbezoOnuClassifClauseEthType_OpFieldDescriptor()
			: base("Op", "Op", "The operation to perform if matched")
		{
		}
		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseEthType parent)
		{
			return parent.Op;
		}
		public override void SetValue(TelbezoOnuClassifClauseEthType parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
	
	#endregion

#region TelbezoOnuClassifClauseEthType Class
	public class TelbezoOnuClassifClauseEthType : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseEthType>
	{
		private BoundedList<byte> reserved;
		private ushort val;
		private TelbezoOnuClassifOperator op;
		
		// TelbezoOnuClassifClauseEthType class constructors
		public TelbezoOnuClassifClauseEthType() : base()
		{
			// Pack and UnpackClassifiedFields walk this list by its Count, so its entry count
			// decides how many reserved bytes go on and off the wire.
			reserved = new BoundedList<byte>(4, 4);
			val = 0;
			op = TelbezoOnuClassifOperator.NeverMatch;
			// Set through base because this class's Field setter only accepts EthType and stores
			// nothing.
			base.Field = TelbezoOnuClassifField.EthType;
		}
		/// <summary>
		/// Goes through the properties, so PropertyChanged fires only for values that differ from
		/// the defaults of 0 and NeverMatch.
		/// </summary>
		public TelbezoOnuClassifClauseEthType(ushort val, TelbezoOnuClassifOperator op) : this()
		{
			Val = val;
			Op = op;
		}
		
		// These properties are here mainly for XML Serialization/Deserialization support
		public BoundedList<byte> Reserved
		{
			get { return reserved; }
			set
			{
				// Assigning the same list instance is a no-op and raises no event.
				if (ReferenceEquals(value, Reserved))
					return;
				if (value == null)
					throw new ArgumentNullException();
				// This is to ensure that any clients that have already bound to the Reserved field still remain bound
				if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
					throw new ArgumentException(@"MinimumEntries and MaximumEntries must match current value");
				reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
		public ushort Val
		{
			get { return val; }
			set
			{
				if (value == Val)
					return;
				val = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}
		public TelbezoOnuClassifOperator Op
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
		// There should be no way to change the Field value once it has been set
		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{
				// A matching value is accepted silently without calling the base setter, since the
				// constructor has already stored EthType.
				if(value != TelbezoOnuClassifField.EthType)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from EthType");
			}
		}
		
		// IEquatable
		public bool Equals(TelbezoOnuClassifClauseEthType other)
		{
			if (ReferenceEquals(other, null))
				return false;
			// Base clause fields are compared first; Reserved is then compared entry by entry,
			// followed by Val and Op.
			if(!base.Equals(other))
				return false;
			if (!Reserved.EntriesEqual(other.Reserved)) return false;
			if (!Val.Equals(other.Val)) return false;
			return Op.Equals(other.Op);
		}
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// IsAssignableFrom lets a subclass instance reach the typed Equals; any other clause
			// type, or null, compares unequal.
			return !ReferenceEquals(other, null) && typeof(TelbezoOnuClassifClauseEthType).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseEthType) other);
		}
		
		// PackableBase
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Writes one byte per reserved entry, then Val as a two-byte ushort and Op cast down
			// to a single byte, the order UnpackClassifiedFields reads back.
			for (int i = 0; i < Reserved.Count; ++i)
			{
				writer.Write(Reserved[i]);
			}
			writer.Write(Val);
			writer.Write((byte) Op);
		}
		
		// Create a compile-time safe clone
		// The Clone function should always call this function
		public TelbezoOnuClassifClauseEthType CloneSpecific()
		{
			TelbezoOnuClassifClauseEthType clone = new TelbezoOnuClassifClauseEthType();
			// Assigned through the setter, so the cloned list must keep the 4..4 bounds or an
			// ArgumentException is thrown.
			clone.Reserved = Reserved.Clone();
			clone.Val = Val;
			clone.Op = Op;
			return clone;
		}
		
		protected override int GetSpecificByteLength()
		{
			// Counts a fixed 4 + 2 + 1 = 7 bytes for this clause's own fields, whatever their
			// values.
			int retVal = 0;
			retVal += 4; // Reserved
			retVal += 2; // Val
			retVal += 1; // Op
			                     
			return retVal;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Overwrites existing entries by index instead of adding, so the list keeps its
				// count and bounds; a short stream throws and is reported as Reserved.
				for (int i = 0; i < Reserved.Count; ++i)
				{
					Reserved[i] = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
			try
			{
				Val = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}
			try
			{
				// The cast accepts any byte, including values with no named operator.
				Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Op");
			}
                    
		}
		
		// ICloneable
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	#endregion

}
