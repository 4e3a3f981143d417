/*
 * Models a classification clause that matches on IP version: fifteen reserved bytes, a one-byte
 * value to match and a one-byte operator, after whatever the base clause packs. Each field has a
 * descriptor class so the framework can read and write it generically. Pack writes the fields in
 * declaration order, and UnpackClassifiedFields reads them back in the same order, turning each
 * read failure into a MessageUnpackException that names the field. The constructor fixes the Field
 * classifier to IpVer, and it cannot be changed afterwards.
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
	internal class TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpVer>
	{
		public TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor()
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
		/// Both bounds are 15, matching the BoundedList(15, 15) the constructor creates; the
		/// Reserved setter refuses lists with any other bounds.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			// This structure is specified to always be constrained to 15 entries
			// thus we should return a ListInfo with the min and max entries set to '15'
			return new ListFieldInfo<byte>(
				15,
				15,
				null
				);
		}
		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpVer parent)
		{
			return parent.Reserved;
		}
		public override void SetValue(TelbezoOnuClassifClauseIpVer parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}
	
	internal class TelbezoOnuClassifClauseIpVer_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseIpVer>
	{
		public TelbezoOnuClassifClauseIpVer_ValFieldDescriptor()
			: base("Val", "Val", "The value to match")
		{
		}
		public override byte GetValue(TelbezoOnuClassifClauseIpVer parent)
		{
			return parent.Val;
		}
		public override void SetValue(TelbezoOnuClassifClauseIpVer parent, byte value)
		{
			parent.Val = value;
		}
	}
	
	internal class TelbezoOnuClassifClauseIpVer_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpVer>
	{
		public TelbezoOnuClassifClauseIpVer_OpFieldDescriptor()
			: base("Op", "Op", "The operation to perform if matched")
		{
		}
		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpVer parent)
		{
			return parent.Op;
		}
		public override void SetValue(TelbezoOnuClassifClauseIpVer parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
	
	#endregion

#region TelbezoOnuClassifClauseIpVer Class
	public class TelbezoOnuClassifClauseIpVer : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpVer>
	{
		private BoundedList<byte> reserved;
		private byte val;
		private TelbezoOnuClassifOperator op;
		
		// TelbezoOnuClassifClauseIpVer class constructors
		public TelbezoOnuClassifClauseIpVer() : base()
		{
			// The entry count of this list sets how many reserved bytes Pack writes and
			// UnpackClassifiedFields reads, since both loop over Reserved.Count.
			reserved = new BoundedList<byte>(15, 15);
			val = 0;
			op = TelbezoOnuClassifOperator.NeverMatch;
			// Written to base directly because this class's Field setter accepts only IpVer and
			// stores nothing.
			base.Field = TelbezoOnuClassifField.IpVer;
		}
		/// <summary>
		/// Uses the property setters, so a PropertyChanged event is raised only for values that
		/// differ from the defaults of 0 and NeverMatch.
		/// </summary>
		public TelbezoOnuClassifClauseIpVer(byte val, TelbezoOnuClassifOperator op) : this()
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
				// Reassigning the current instance returns early without raising an event.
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
		public byte Val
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
				// Any other classifier throws; IpVer itself is accepted without reaching the base
				// setter.
				if(value != TelbezoOnuClassifField.IpVer)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpVer");
			}
		}
		
		// IEquatable
		public bool Equals(TelbezoOnuClassifClauseIpVer other)
		{
			if (ReferenceEquals(other, null))
				return false;
			// Base fields are checked before the reserved entries, Val and Op, so any mismatch
			// returns false at the first differing part.
			if(!base.Equals(other))
				return false;
			if (!Reserved.EntriesEqual(other.Reserved)) return false;
			if (!Val.Equals(other.Val)) return false;
			return Op.Equals(other.Op);
		}
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// A subclass instance passes the IsAssignableFrom check and reaches the typed Equals;
			// null or another clause type yields false.
			return !ReferenceEquals(other, null) && typeof(TelbezoOnuClassifClauseIpVer).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseIpVer) other);
		}
		
		// PackableBase
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Emits each reserved byte in list order, then Val and Op as one byte each, mirroring
			// UnpackClassifiedFields.
			for (int i = 0; i < Reserved.Count; ++i)
			{
				writer.Write(Reserved[i]);
			}
			writer.Write(Val);
			writer.Write((byte) Op);
		}
		
		// Create a compile-time safe clone
		// The Clone function should always call this function
		public TelbezoOnuClassifClauseIpVer CloneSpecific()
		{
			TelbezoOnuClassifClauseIpVer clone = new TelbezoOnuClassifClauseIpVer();
			// The setter demands matching 15..15 bounds, so the cloned list must keep them.
			clone.Reserved = Reserved.Clone();
			clone.Val = Val;
			clone.Op = Op;
			return clone;
		}
		
		protected override int GetSpecificByteLength()
		{
			// Counts a fixed 15 + 1 + 1 = 17 bytes for this clause's own fields, whatever their
			// values.
			int retVal = 0;
			retVal += 15; // Reserved
			retVal += 1; // Val
			retVal += 1; // Op
			                     
			return retVal;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Fills existing entries by index, so the list keeps its 15..15 bounds; running
				// out of input throws and is reported under Reserved.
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
				Val = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}
			try
			{
				// Any byte is cast to the operator type, even one with no named member.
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
