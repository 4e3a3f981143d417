/*
 * Represents a classification clause that matches on destination IP, with its field classifier
 * pinned to DestIp. The body is 7 bytes: two reserved bytes, a 4-byte address and a 1-byte
 * operator. The reserved list is bounded to exactly two entries, and the setter rejects lists with
 * other bounds, so Pack and Unpack always handle two bytes. Unpack fills the reserved list and the
 * address in place and then reads the operator. The descriptors expose the three fields and hide
 * the reserved bytes from field views.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoOnuClassifClauseDestIp : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDestIp>
	{
		#region Private Fields
		
		/// <summary>
		/// The list holds exactly two entries. Its minimum and maximum are both 2, and the setter
		/// keeps those bounds.
		/// </summary>
		private BoundedList<byte> reserved;
		
		private IpAddress val;
		
		private TelbezoOnuClassifOperator op;
		#endregion

		#region Constructors

		public TelbezoOnuClassifClauseDestIp()
		{
			reserved = new BoundedList<byte>(2, 2);
			val = new IpAddress();
			// NeverMatch is the operator until one is assigned or unpacked.
			op = TelbezoOnuClassifOperator.NeverMatch;

			// This goes through base because the override setter only validates.
			base.Field = TelbezoOnuClassifField.DestIp;
		}

		public TelbezoOnuClassifClauseDestIp(IpAddress val, TelbezoOnuClassifOperator op) 
			: this()
		{
			Val = val;
			Op = op;
		}
		#endregion

		#region Public Properties

		public BoundedList<byte> Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				// Checks run in order: the same value returns early, null throws, then the bounds
				// must equal the current (2, 2) or ArgumentException is thrown. Only after that is
				// the list replaced and the event raised.
				if (value == Reserved) return; if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); reserved = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
			
		}
		
		public IpAddress Val
		{
			get
			{
				return val;
			}
			set
			{
				if (value == Val) return; if (value == null) throw new ArgumentNullException(); val = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
			
		}
		
		public TelbezoOnuClassifOperator Op
		{
			get
			{
				return op;
			}
			set
			{
				if (value == Op) return; op = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
			
		}
		
		#endregion

		#region Class Specific Properties

		/// <summary>
		/// This field is not used for values of this type.
		/// </summary>
		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{if(value != TelbezoOnuClassifField.DestIp) throw new MessageFrameworkOperationException("Classifier value cannot be changed from DestIp"); }
		}
		#endregion

		#region Equality

		public bool Equals(TelbezoOnuClassifClauseDestIp other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Reserved is compared entry by entry, so two separate lists holding the same two
			// bytes count as equal.
			return base.Equals(other) 
				&& Reserved.EntriesEqual(other.Reserved)
				&& Val.Equals(other.Val)
				&& Op.Equals(other.Op);
		}

		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			return other != null
				&& typeof (TelbezoOnuClassifClauseDestIp).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoOnuClassifClauseDestIp)other);
		}
		#endregion

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Reserved.Count bytes are written, and the bounds keep that at two.
			for(int i = 0; i < Reserved.Count; i++)
				writer.Write(Reserved[i]);
			// The address packs itself, taking the 4 bytes counted in GetSpecificByteLength.
			Val.Pack(writer);
			writer.Write((byte)Op);
		}

		public TelbezoOnuClassifClauseDestIp CloneSpecific()
		{
			TelbezoOnuClassifClauseDestIp retVal = new TelbezoOnuClassifClauseDestIp();
			retVal.Reserved = Reserved.Clone();
			retVal.Val = Val.Clone();
			retVal.Op = Op;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int totalSize = 0;
			// The total is 2 reserved + 4 address + 1 operator = 7 bytes.
			totalSize += 2;
			totalSize += 4;
			totalSize += 1;
			return totalSize;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
			// The existing two entries are overwritten in place rather than replaced by a new
			// list, so the bounds stay intact.
			for(int i = 0; i < Reserved.Count; i++)
				Reserved[i] = reader.ReadByte();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Reserved");
			}
			try
			{
			// Val unpacks into its current instance. Any exception, including a nested
			// MessageUnpackException, is replaced by one naming Val, so the inner path is dropped.
			Val.Unpack(reader);
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Val");
			}
			try
			{
			// The byte is cast with no range check, so an unknown operator code is kept as its raw
			// value.
			Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Op");
			}
		}

		#endregion

		#region Clone Methods

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	internal class TelbezoOnuClassifClauseDestIpDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDestIp>
	{
		public TelbezoOnuClassifClauseDestIpDescriptor() 
			: base("TelbezoOnuClassifClauseDestIp", "Telbezo ONU Classif Clause Dest Ip", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
		{
		}
		public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
			new TelbezoOnuClassifClauseDestIp_ReservedFieldDescriptor(), 
			new TelbezoOnuClassifClauseDestIp_ValFieldDescriptor(), 
			new TelbezoOnuClassifClauseDestIp_OpFieldDescriptor(), 
		}; }
	}
		
	internal class TelbezoOnuClassifClauseDestIp_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseDestIp>
	{
		public TelbezoOnuClassifClauseDestIp_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Reserved bytes (set to 0)") { }
		
		/// <summary>
		/// Hidden so field views skip the reserved bytes.
		/// </summary>
		public override FieldOptions Options { get { return FieldOptions.Hidden; } }
		
		/// <summary>
		/// This reports the same 2..2 bounds the constructor gives the list.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(2, 2, null, null); }
		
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
