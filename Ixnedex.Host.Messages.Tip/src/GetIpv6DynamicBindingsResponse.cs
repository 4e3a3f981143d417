/*
 * Holds and serializes the reply that lists IPv6 dynamic binding entries: a destination ID
 * followed by a count-prefixed list of entries. The count is not stored. EntriesCount derives it
 * from the list, Pack writes it before the entries, and Unpack reads it back to know how many
 * entries to decode. The Entries setter accepts only a list with the same minimum and maximum
 * bounds as the one the constructor creates.
 */
using System;

#pragma warning disable 108

namespace Ixnedex.Host.Messages.Tip
{
	using System.IO;

	using Ixnedex.Host.MessageFramework;

	using EntrySpace = Ixnedex.Host.Messages.Tip.Structures;

	public sealed class GetIpv6DynamicBindingsResponse : PackableBase, IMessageResponse, IEquatable<GetIpv6DynamicBindingsResponse>
	{
		#region -- Data members --
		
		private ushort destID;
		private BoundedList<EntrySpace.IPv6DynamicBindingEntry> entries;
		#endregion

		public GetIpv6DynamicBindingsResponse()
		{
			this.destID = 0;
			this.entries = new BoundedList<EntrySpace.IPv6DynamicBindingEntry>();
		}

		#region -- properties --
		public ushort DestID
		{
			get
			{
				return this.destID;
			}

			set
			{
				this.destID = value;
			}
		}
		
		/// <summary>
		/// Casts the list's Count to ushort, the width Pack writes for the count.
		/// </summary>
		public ushort EntriesCount
		{
			get
			{
				return (ushort)this.Entries.Count;
			}
		}
		
		///<summary>
		///Collection of entry... Array length should be 0 to max entries.
		///</summary>
		public BoundedList<EntrySpace.IPv6DynamicBindingEntry> Entries
		{
			get
			{
				return this.entries;
			}

			// Rejects null, and rejects a list whose MinimumEntries or MaximumEntries differ from
			// the current list's, so the bounds of the constructor's list carry over.
			set
			{
				if(null == value)
					throw new System.ArgumentNullException();
				if(value.MinimumEntries != this.entries.MinimumEntries || value.MaximumEntries != this.entries.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.entries = value;
			}
		}

		#endregion
		
		//------------------------------------------------------------
		//--                              IMessageResponse Part                                 --
		//------------------------------------------------------------
		#region IMessageResponse Members
		
		ushort IMessagePart.MessageID
		{
			get { return 0x01e3; }
		}

		#endregion
		
		
		#region -- IEquatable<GetIpv6DynamicBindingsResponse> Members --

		public bool Equals(GetIpv6DynamicBindingsResponse other)
		{
			if(null == other) return false;
			return
				this.DestID.Equals(other.DestID) &&
				this.Entries.EntriesEqual(other.Entries)
				;
		}

		#endregion
		
		
  #region -- IPackable Members --
  
  /// <summary>
  /// Writes DestID, then the two-byte count, then each entry in list order; Unpack expects exactly
  /// this layout.
  /// </summary>
  public override void Pack(System.IO.BinaryWriter writer)
  {
  	writer.Write(this.DestID);
  	writer.Write(this.EntriesCount);
  	for (int ctr = 0; ctr < this.Entries.Count; ctr++)
  	{
		this.Entries[ctr].Pack(writer);
	}
  }

  public override void Unpack(System.IO.BinaryReader reader)
  {
  	this.DestID = reader.ReadUInt16();
  	// Clears first so no earlier entries remain. It then decodes exactly entryCount entries, each
  	// into a new object. A count of 0 leaves the list empty.
  	ushort entryCount = reader.ReadUInt16();
  	this.Entries.Clear();
  	while (this.Entries.Count < entryCount)
  	{
		EntrySpace.IPv6DynamicBindingEntry entry = new EntrySpace.IPv6DynamicBindingEntry();
		entry.Unpack(reader);
		this.Entries.Add(entry);
	}
  }

  /// <summary>
  /// Example: an empty list gives 4 bytes, and three entries of 20 bytes each give 2 + 2 + 60 = 64.
  /// </summary>
  public int GetByteLength()
  {
	int count = 0;
	count += sizeof(ushort);// this.DestID
	count += sizeof(ushort);// this.EntriesCount
	for (int ctr = 0; ctr < this.Entries.Count; ctr++)
		count += this.Entries[ctr].GetByteLength();
	return count;
  }
  
		#endregion
		#region ICloneable Members

		/// <summary>
		/// The list goes through its Clone and then the Entries setter. The cloned list must carry
		/// the same bounds as the new response's list, or the setter throws.
		/// </summary>
		public GetIpv6DynamicBindingsResponse Clone()
		{
			var target = new GetIpv6DynamicBindingsResponse();
			target.DestID = this.DestID;
			target.Entries = this.Entries.Clone();
			return target;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		
	}
}
