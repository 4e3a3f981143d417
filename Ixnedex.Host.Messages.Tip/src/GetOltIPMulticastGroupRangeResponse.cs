using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message response to retrieve IP multicast group ranges on an OLT.
	/// </summary>
	public sealed class GetOltIPMulticastGroupRangeResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastGroupRangeResponse>
	{
		private ushort domainId;
		/// <summary>
		/// Bounded list whose minimum and maximum entry limits are fixed when it is created; the
		/// Entries setter keeps them unchanged.
		/// </summary>
		private BoundedList<OltIgmpPerGroupRangeEntry> entries;

		/// <summary>
		/// Initializes a new instance of the GetOltIPMulticastGroupRangeResponse class.
		/// </summary>
		public GetOltIPMulticastGroupRangeResponse()
		{
			domainId = 0;
			entries = new BoundedList<OltIgmpPerGroupRangeEntry>();
		}

		/// <summary>
		/// Gets or sets the (uint16) domain ID value.
		/// </summary>
		public ushort DomainId
		{
			get { return domainId; }
			set { domainId = value; }
		}

		/// <summary>
		/// Gets the (uint16) count of Entries.
		/// </summary>
		public ushort EntriesCount
		{
			// Narrowed to ushort to match the two-byte count field written by Pack.
			get { return (ushort)Entries.Count; }
		}

		/// <summary>
		/// Gets or sets the IGMP multicast per group range entries.
		/// </summary>
		public BoundedList<OltIgmpPerGroupRangeEntry> Entries
		{
			get { return entries; }
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement list must have exactly the same bounds, so swapping lists can
				// never widen or narrow the allowed entry count.
				if(value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				entries = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get { return 456; }
		}

		/// <summary>
		/// Compares this instance to another instance for equality.
		/// </summary>
		/// <param name="other">Another instance of GetOltIPMulticastGroupRangeResponse.</param>
		/// <returns>True if the instances are equal.</returns>
		public bool Equals(GetOltIPMulticastGroupRangeResponse other)
		{
			if(other == null)
			{
				return false;
			}
			// Both the domain and the entries must match; entries are compared through
			// EntriesEqual rather than by list reference.
			return DomainId.Equals(other.DomainId) && Entries.EntriesEqual(other.Entries);
		}

		#region Pack / Unpack

		/// <summary>
		/// Serializes this instance to its binary representation.
		/// </summary>
		/// <param name="writer">Output writer.</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
			// The count goes before the entries so Unpack knows how many to read; for example 3
			// entries are written as the value 3 followed by the 3 packed entries.
			writer.Write(EntriesCount);
			for(int x = 0; x < Entries.Count; ++x)
			{
				Entries[x].Pack(writer);
			}
		}

		/// <summary>
		/// Deserializes this instance from its binary representation.
		/// </summary>
		/// <param name="reader">Input reader.</param>
		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
			// This local shadows the EntriesCount property; the loop below must use the count read
			// from the stream, not the live list count.
			ushort EntriesCount  = reader.ReadUInt16();
			// The list is cleared first, so reusing this instance never mixes in old entries.
			Entries.Clear();
			while(Entries.Count < EntriesCount)
			{
				OltIgmpPerGroupRangeEntry t = new OltIgmpPerGroupRangeEntry();
				t.Unpack(reader);
				// Adding one entry at a time lets the bounded list apply its own limits to a count
				// read from the stream.
				Entries.Add(t);
			}
		}
		#endregion
		
		/// <summary>
		/// Gets the length of this instance if serialized.
		/// </summary>
		/// <returns>The length of this instance.</returns>
		public int GetByteLength()
		{
			// Domain ID (2 bytes) plus entry count (2 bytes) plus the size of each entry; with no
			// entries the result is 4.
			int result = 0;
			result += 2;
			result += 2;
			for(int x = 0; x < Entries.Count; ++x)
			{
				result += Entries[x].GetByteLength();
			}
			return result;
		}

		/// <summary>
		/// Clones the instance.
		/// </summary>
		/// <returns>A deeply-cloned copy of this instance.</returns>
		public GetOltIPMulticastGroupRangeResponse Clone()
		{
			GetOltIPMulticastGroupRangeResponse result = new GetOltIPMulticastGroupRangeResponse();
			result.DomainId = DomainId;
			// Entries.Clone produces a list with the same bounds, so the setter's bounds check
			// passes.
			result.Entries = Entries.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#region Related Message Convenience Method
		/// <summary>
		/// Creates a AddOltIPMulticastGroupRangeRequest instance with Domain ID and Entries of this instance.
		/// </summary>
		/// <returns>A new AddOltIPMulticastGroupRangeRequest instance.</returns>
		public AddOltIPMulticastGroupRangeRequest ToAddRequest()
		{
			AddOltIPMulticastGroupRangeRequest result = new AddOltIPMulticastGroupRangeRequest();
			result.DomainId = DomainId;
			// The entries are cloned so that changes to the new request do not touch this
			// response's list.
			result.Entries = Entries.Clone();
			return result;
		}

		/// <summary>
		/// Creates a DeleteOltIPMulticastGroupRangeRequest instance with Domain ID and Entries of this instance.
		/// </summary>
		/// <returns>A new DeleteOltIPMulticastGroupRangeRequest instance.</returns>
		public DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest()
		{
			DeleteOltIPMulticastGroupRangeRequest result = new DeleteOltIPMulticastGroupRangeRequest();
			result.DomainId = DomainId;
			result.Entries = Entries.Clone();
			return result;
		}

		#endregion
	}
}
