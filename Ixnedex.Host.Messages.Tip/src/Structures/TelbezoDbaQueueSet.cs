using System;
using System.Collections;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TelbezoDbaQueueSet Structure
	/// </summary>
	public sealed class TelbezoDbaQueueSet : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoDbaQueueSet>
	{
		private byte reported;
		private BoundedList<ushort> thresholds;

		/// <summary>
		/// Initializes an instance of the TelbezoDbaQueueSet class
		/// </summary>
		public TelbezoDbaQueueSet()
			: base()
		{
			reported = 0;
			// Both bounds are 8, so the list is fixed at eight entries; Pack, Unpack and
			// GetByteLength all depend on that count.
			thresholds = new BoundedList<ushort>(8, 8);
		}
        /// <summary>
        /// Initializes an instance of the TelbezoDbaQueueSet class with initial values specified
        /// </summary>
        /// <param name="reported">Initialization value for the Reported field</param>
		/// <param name="thresholds">Initialization value for the Thresholds field</param>
		public TelbezoDbaQueueSet(byte reported,IEnumerable<ushort> thresholds)
			: this()
		{
			Reported = reported;
			// Added after this() has created the empty eight-slot list; passing more or fewer
			// values than the bounds allow is left to BoundedList to reject.
			Thresholds.AddRange(thresholds);
		}
        /// <summary>
        /// Access the Reported value. Bitmap of which of the following thresholds are to be used
        /// </summary>
		public byte Reported
		{
			set { this.reported = value; }
			get { return reported; }
		}
        /// <summary>
        /// Access the Thresholds value. Reporting thresholds 0-7
        /// </summary>
		public BoundedList<ushort> Thresholds
		{
			set
			{
				if(null == value) { throw new ArgumentNullException(); }
				// Only a list with the same 8/8 bounds may replace the current one, keeping the
				// wire size fixed.
				if((value.MinimumEntries != thresholds.MinimumEntries) || (value.MaximumEntries != thresholds.MaximumEntries))
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				thresholds = value;
			}
			get { return thresholds; }
		}

        /// <summary>
        /// Determines if this instance is equal to anothe instance
        /// </summary>
        /// <param name="other">Other instance to compare</param>
        public bool Equals(TelbezoDbaQueueSet other)
        {
            if(other == null) { return false; }
            // Thresholds are compared entry by entry, not by list reference.
            return this.Reported.Equals(other.Reported) && this.Thresholds.EntriesEqual(other.Thresholds);
        }

        /// <summary>
        /// Packs this instance of a TelbezoDbaQueueSet into the provided
        /// BinaryWriter preparing it to be sent over the wire.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into. The BigEndian property specifies the byte order.</param>
	    public override void Pack(System.IO.BinaryWriter writer)
	    {
	    	writer.Write(Reported);
	    	// Writes one byte for Reported, then each threshold as two bytes, in list order.
	    	for(int i=0; i<(Thresholds).Count; ++i)
	    	{
	    		writer.Write((Thresholds)[i]);
	    	}
	    }

		/// <summary>
		/// Creates a duplicate of this instance of TelbezoDbaQueueSet. A new
		/// object is created with all the same property values.
		/// </summary>
		/// <returns>A new copy of this object with all the same value</returns> 
        public TelbezoDbaQueueSet Clone()
         {
			TelbezoDbaQueueSet value = new TelbezoDbaQueueSet();
			value.Reported = Reported;
			// The threshold list is cloned so the copy does not share it with the original.
			value.Thresholds = Thresholds.Clone();
			return value;
         }
        /// <summary>
        /// Returns the number of bytes used to pack this packable object
        /// </summary>
        public int GetByteLength()
        {
        	int length = 0;
        	length += 1;
        	// With eight thresholds: 1 + 2 * 8 = 17 bytes.
        	length += 2 * (Thresholds).Count;
		
        	return length;
        }

        /// <summary>
        /// Unpacks a TelbezoDbaQueueSet to the provided
        /// BinaryReader preparing it to be sent over the wire.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from. The BigEndian property specifies the byte order.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
		  Reported = reader.ReadByte();
		  // Reads as many values as the list already holds, overwriting in place; the list is
		  // never resized here.
		  for(int i=0; i < (Thresholds).Count; ++i)
		  {
			  ((Thresholds)[i]) = reader.ReadUInt16();
		  }
        }
	    object ICloneable.Clone() { return Clone(); }
	}// end of TelbezoDbaQueueSet class
}// end of Ixnedex.Host.Messages.Tip.Structures namespace
