using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;



namespace Ixnedex.Host.Messages.Tip.Structures{


	/// <summary>
	/// Parameters for the TELBEZO "get ONU chipset ID" TLV
	/// </summary>
	public sealed class TelbezoOnuChipsetIdParams : PackableBase, ICustomType, IEquatable<TelbezoOnuChipsetIdParams>{


		#region Fields


        /// <summary>
        /// The wire layout is VendorId (2 bytes), ChipsetId (2 bytes), Revision (1 byte), then the
        /// Date bytes. Pack, Unpack and GetByteLength all depend on this order.
        /// </summary>
        private ushort vendorId;
        private ushort chipsetId;
        private byte revision;
        private BoundedList<byte> date;


		#endregion


		#region Construction


		/// <summary>
		/// Default constructor
		/// </summary>
		public TelbezoOnuChipsetIdParams(){
			this.vendorId = 0;
			this.chipsetId = 0;
			this.revision = 0;
			// Date is bounded to exactly 3 entries. The Date setter requires any replacement list
			// to have the same bounds.
			this.date = new BoundedList<byte>(3, 3);
		}


		/// <summary>
		/// Construct with explicit values
		/// </summary>
		public TelbezoOnuChipsetIdParams(ushort vendorId, ushort chipsetId, byte revision, IEnumerable<byte> date) : this(){
			this.VendorId = vendorId;
			this.ChipsetId = chipsetId;
			this.Revision = revision;
			// Entries are added to the empty 3-by-3 list, so a date source whose length is not 3
			// is left to BoundedList to handle.
			this.Date.AddRange(date);
		}


		#endregion


		#region Properties


		/// <summary>
		/// Vendor ID (JDEC ID)
		/// </summary>
		public ushort VendorId{
			get{
				return this.vendorId;
			}
			set{
				this.vendorId = value;
			}
		}


		/// <summary>
		/// Chipset ID (part number)
		/// </summary>
		public ushort ChipsetId{
			get{
				return this.chipsetId;
			}
			set{
				this.chipsetId = value;
			}
		}


		/// <summary>
		/// Chip revision
		/// </summary>
		public byte Revision{
			get{
				return this.revision;
			}
			set{
				this.revision = value;
			}
		}


		/// <summary>
		/// Chip manufacturing date (YY/MM/DD)
		/// </summary>
		public BoundedList<byte> Date{
			get{
				return this.date;
			}
			set{
				if(value == null){ throw new ArgumentNullException(); }
				// Only the bounds are compared, not the current count. This keeps the fixed
				// 3-entry shape that Pack and Unpack rely on.
				if(value.MinimumEntries !=  this.date.MinimumEntries || value.MaximumEntries !=  this.date.MaximumEntries){ throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				this.date = value;
			}
		}


		#endregion


		#region Equals


		/// <summary>
		/// Check for equal values
		/// </summary>
		public bool Equals(TelbezoOnuChipsetIdParams other){
			if(other == null){ return false; }
            if(this.VendorId.Equals(other.VendorId)){
                if(this.ChipsetId.Equals(other.ChipsetId)){
                    if(this.Revision.Equals(other.Revision)){
                        // Compares the date entry by entry, not by reference.
                        if(this.Date.EntriesEqual(other.Date)){
						    return true;
                        }
                    }
                }
            }
            return false;
		}


		#endregion


		#region Pack and Unpack


		/// <summary>
		/// Pack into binary format for transmission
		/// </summary>
		public override void Pack(BinaryWriter writer){
            // BinaryWriter writes the ushort fields little-endian.
            writer.Write(this.VendorId);
            writer.Write(this.ChipsetId);
            writer.Write(this.Revision);
            // Writes only as many date bytes as are present. With 3 entries the total is 2+2+1+3 =
            // 8 bytes.
            for(int cntVarLenDate = 0; cntVarLenDate < this.Date.Count; cntVarLenDate++){
                writer.Write(this.Date[cntVarLenDate]);
            }
		}


		/// <summary>
		/// Creates a copy
		/// </summary>
		public TelbezoOnuChipsetIdParams Clone(){
			TelbezoOnuChipsetIdParams result = new TelbezoOnuChipsetIdParams();
			result.VendorId = this.VendorId;
			result.ChipsetId = this.ChipsetId;
			result.Revision = this.Revision;
			// Clones Date so that the copy does not share the list with this instance.
			result.Date = this.Date.Clone();
			return result;
		}


		/// <summary>
		/// Gets the byte length
		/// </summary>
		public int GetByteLength(){
			int result = 0;
            result += 2;
            result += 2;
            result += 1;
            // For example, with 3 date bytes the length is 2+2+1+3 = 8.
            result += this.Date.Count;
			return result;
		}


		/// <summary>
		/// Unpack after reception from binary format
		/// </summary>
		public override void Unpack(BinaryReader reader){
            this.VendorId = reader.ReadUInt16();
            this.ChipsetId = reader.ReadUInt16();
            this.Revision = reader.ReadByte();
            // The loop runs over the current Date.Count, so it only overwrites entries that
            // already exist. It never adds entries.
            for(int cntVarLenDate = 0; cntVarLenDate < this.Date.Count; cntVarLenDate++){
                this.Date[cntVarLenDate] = reader.ReadByte();
            }
		}


		object System.ICloneable.Clone(){
			return this.Clone();
		}


		#endregion




	}// end of class TelbezoOnuChipsetIdParams
}// end of namespace
