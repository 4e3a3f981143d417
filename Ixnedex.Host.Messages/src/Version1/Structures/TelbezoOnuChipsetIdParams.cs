/*
 * Fixed 8-byte structure: a 16-bit vendor ID, a 16-bit chipset ID, a revision byte, then a
 * three-entry Date list, packed and unpacked in that order with BinaryWriter's little-endian
 * encoding. Each setter raises PropertyChanged only on a real change. Unpack assigns through the
 * setters, so unpacking notifies listeners for every field that differs. Clone and Equals cover
 * all four members, with Date cloned and compared by entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	public class TelbezoOnuChipsetIdParams
	    : PackableNotifyBase
	    , ICustomType
	    , IBytePackable
	    , IPackable
	    , IHasByteLength
	    , ICloneable
	    , IEquatable<TelbezoOnuChipsetIdParams>
	{
		#region Fields

		private UInt16 vendorId;

		private UInt16 chipsetId;

		private Byte revision;

		/// <summary>
		/// The constructor fixes the bounds at 3 to 3, and the Date setter only accepts lists with
		/// those same bounds.
		/// </summary>
		private BoundedList<Byte> date;

		#endregion

		#region Constructors and Destructors

		public TelbezoOnuChipsetIdParams()
		{
			/* Fields start with default values per the protocol specification.
			 */
			this.vendorId = 0;
			this.chipsetId = 0;
			this.revision = 0;
			this.date = new BoundedList<Byte>(3, 3);
		}
		
		/// <summary>
		/// The scalar values go through their setters. Date is filled in place with SetEntries
		/// rather than replaced, so the list built by the default constructor is kept.
		/// </summary>
		public TelbezoOnuChipsetIdParams(UInt16 vendorId, UInt16 chipsetId, Byte revision, IList<Byte> date)
		    : this()
		{
			this.VendorId = vendorId;
			this.ChipsetId = chipsetId;
			this.Revision = revision;
			this.Date.SetEntries(date);
		}

		#endregion

		#region Public Properties

		public UInt16 VendorId
		{
			get
			{
				return this.vendorId;
			}

			set
			{
				if (value == this.VendorId)
				{
					return;
				}

				this.vendorId = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("VendorId"));
			}
		}
		
		public UInt16 ChipsetId
		{
			get
			{
				return this.chipsetId;
			}

			set
			{
				if (value == this.ChipsetId)
				{
					return;
				}

				this.chipsetId = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ChipsetId"));
			}
		}
		
		public Byte Revision
		{
			get
			{
				return this.revision;
			}

			set
			{
				if (value == this.Revision)
				{
					return;
				}

				this.revision = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Revision"));
			}
		}
		
		public BoundedList<Byte> Date
		{
			get
			{
				return this.date;
			}

			// Ordering matters: the same-reference check comes first, then null is rejected, then
			// any list whose Minimum or MaximumEntries differ is refused with ArgumentException.
			set
			{
				if (value == this.Date)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value.MinimumEntries != this.date.MinimumEntries
				    || value.MaximumEntries != this.date.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current " + "value");
				}

				this.date = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Date"));
			}
		}

		#endregion

		#region Public Methods and Operators

		public bool Equals(TelbezoOnuChipsetIdParams other)
		{
			if (other == null)
			{
				return false;
			}

			return this.VendorId.Equals(other.VendorId) && this.ChipsetId.Equals(other.ChipsetId)
				&& this.Revision.Equals(other.Revision) && this.Date.EntriesEqual(other.Date);
		}

		/// <summary>
		/// Layout on the wire: 2 bytes VendorId, 2 bytes ChipsetId, 1 byte Revision, then one byte
		/// per Date entry. BinaryWriter writes UInt16 low byte first, so VendorId 0x1234 becomes 34
		/// 12.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.VendorId);
			writer.Write(this.ChipsetId);
			writer.Write(this.Revision);
			for (int indexDate = 0;
			     indexDate < this.Date.Count;
			     indexDate++)
			{
				writer.Write(this.Date[indexDate]);
			}
		}

		/// <summary>
		/// Date goes through the setter as a clone, so the clone's bound check applies and the two
		/// instances do not hold the same list object.
		/// </summary>
		public TelbezoOnuChipsetIdParams Clone()
		{
			var clone = new TelbezoOnuChipsetIdParams();
			clone.VendorId = this.VendorId;
			clone.ChipsetId = this.ChipsetId;
			clone.Revision = this.Revision;
			clone.Date = this.Date.Clone();
			return clone;
		}
		
		/// <summary>
		/// Constant 2 + 2 + 1 + 3 = 8 bytes. This matches Pack only while Date holds exactly 3
		/// entries.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;

				byteLength += 2;
				byteLength += 2;
				byteLength += 1;
				byteLength += 3;

			return byteLength;
		}
		
		/// <summary>
		/// Each field is read in its own try block, so the exception names the field being read.
		/// For example, a stream ending after 3 bytes fails on ChipsetId.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.VendorId = reader.ReadUInt16();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("VendorId");
			}

			try
			{
				this.ChipsetId = reader.ReadUInt16();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("ChipsetId");
			}

			try
			{
				this.Revision = reader.ReadByte();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Revision");
			}

			// Overwrites Date entries by index, one byte per existing entry, so the number of
			// bytes read comes from Date.Count rather than from the stream.
			try
			{
                for (int iDate = 0;
                     iDate < this.Date.Count;
                     iDate++)
				{
                this.Date[iDate] = reader.ReadByte();
            }
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Date");
			}
		}

    	object ICloneable.Clone()
    	{
    		return Clone();
    	}

		#endregion
	}
}
