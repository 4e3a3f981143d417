/*
 * Models a TELBEZO ONU classification clause that matches on IP version. After the base fields it
 * carries 15 reserved bytes, a one-byte Val and a one-byte operator, and its Field is pinned to
 * IpVer. Pack and UnpackClassifiedFields move these three fields in the same order, and
 * GetSpecificByteLength reports their fixed size. Each property setter raises PropertyChanged only
 * when the value actually changes, and the descriptor exposes Reserved, Val and Op to the
 * framework in that same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoOnuClassifClauseIpVer : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpVer>
	{
		private BoundedList<byte> reserved;
		private byte val;
		private TelbezoOnuClassifOperator op;


		public TelbezoOnuClassifClauseIpVer()
		{
			// Minimum and maximum are both 15, which fixes the reserved list's bounds; the
			// Reserved setter rejects any list with other bounds.
			this.reserved = new BoundedList<byte>(15, 15);


			this.val = 0;

			// A new clause defaults to NeverMatch with a Val of 0.
			this.op = TelbezoOnuClassifOperator.NeverMatch;
		
			base.Field = TelbezoOnuClassifField.IpVer;
		}


		public TelbezoOnuClassifClauseIpVer(byte val, TelbezoOnuClassifOperator op)
			: this()
		{
			// These are assigned through the setters after this() has set the defaults, so each
			// value that differs from its default raises PropertyChanged.
			Val = val;
			Op = op;
		}






		/// <summary>
		/// 15 bytes
		/// </summary>
		public BoundedList<byte> Reserved
		{
			get
			{
				return this.reserved;
			}
			set
			{
				if ( value == Reserved )
				{
					return;
				}


				if ( value == null )
				{
					throw new ArgumentNullException();
				}


				if ( value.MinimumEntries != this.reserved.MinimumEntries ||
				     value.MaximumEntries != this.reserved.MaximumEntries )
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}


				this.reserved = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
			}
		}




		/// <summary>
		/// Ipv4 or Ipv6
		/// </summary>
		public byte Val
		{
			get
			{
				return this.val;
			}
			set
			{
				if ( value == this.val )
				{
					return;
				}


				this.val = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
			}
		}




		/// <summary>
		/// If IPV match, support "=" and "!=" two op. 
		/// </summary>
		public TelbezoOnuClassifOperator Op
		{
			get
			{
				return this.op;
			}
			set
			{
				if ( value == this.op )
				{
					return;
				}


				this.op = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Op"));
			}
		}




		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{
				// Setting IpVer is accepted and changes nothing; any other field value throws, so
				// this setter cannot move the classifier off IpVer.
				if ( value != TelbezoOnuClassifField.IpVer )
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpVer");
				}
			}
		}




		public bool Equals(TelbezoOnuClassifClauseIpVer other)
		{
			if ( other == null )
			{
				return false;
			}


			return base.Equals(other) &&
				   ((Reserved == other.Reserved) || Reserved.EntriesEqual(other.Reserved)) &&
				   (Val == other.Val) &&
				   ((Op == other.Op) || Op.Equals(other.Op));
		}




		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			return ( other != null ) &&
				   typeof(TelbezoOnuClassifClauseIpVer).IsAssignableFrom(other.GetType()) &&
				   Equals((TelbezoOnuClassifClauseIpVer)other);
		}




		public override void Pack(BinaryWriter writer)
		{
			// The order must match UnpackClassifiedFields: base fields, then each Reserved byte,
			// then Val, then Op as its byte value.
			base.Pack(writer);


			for ( int i = 0; i < Reserved.Count; ++i )
			{
				writer.Write((byte)Reserved[i]);
			}


			writer.Write((byte)Val);


			writer.Write((byte)Op);
		}




		public TelbezoOnuClassifClauseIpVer CloneSpecific()
		{
			TelbezoOnuClassifClauseIpVer clone = new TelbezoOnuClassifClauseIpVer();


			// The cloned list is assigned through the Reserved setter, so it must keep the 15/15
			// bounds or the setter throws.
			clone.Reserved = Reserved.Clone();


			clone.Val = Val;


			clone.Op = Op;


			return clone;
		}




		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;


			// Uses fixed sizes rather than counts: 15 reserved bytes plus Val plus Op give 17
			// bytes, whatever the list currently holds.
			byteLength += 15;

			byteLength += 1;

			byteLength += 1;


			return byteLength;
		}




		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Overwrites entries in place, one read per existing entry, so unpacking never
				// changes the list's length.
				for ( int i = 0; i < Reserved.Count; ++i )
				{
					Reserved[i] = reader.ReadByte();
				}
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Reserved");
			}


			// Each field has its own try block, so a short stream reports the exact field that
			// failed in the MessageUnpackException.
			try
			{
				Val = reader.ReadByte();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Val");
			}


			try
			{
				Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Op");
			}
		}




		public override object Clone()
		{
			return CloneSpecific();
		}


	}





	internal class TelbezoOnuClassifClauseIpVerDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpVer>
	{
		public TelbezoOnuClassifClauseIpVerDescriptor()
			: base("TelbezoOnuClassifClauseIpVer", "Telbezo ONU Classif Clause Ip Ver", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
		{
		}




		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor(), new TelbezoOnuClassifClauseIpVer_ValFieldDescriptor(), new TelbezoOnuClassifClauseIpVer_OpFieldDescriptor() };
		}


	}

}
