/*
 * Response for message 567: DestID, four byte counters for downstream and ONU-to-ONU entries, and
 * a count-prefixed list of upstream link structures. The wire layout is a 2-byte DestID, four
 * counter bytes, one count byte, and then each link in list order using its own packing. Unpack
 * reads the same order, and GetByteLength adds the same pieces. The UpstreamLinks setter keeps the
 * list bounds set by the constructor.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetDestinationRuleBlockUsageResponse : PackableBase , IMessageResponse, IEquatable<GetDestinationRuleBlockUsageResponse>, ICloneable
	{

		public GetDestinationRuleBlockUsageResponse() : base()
		{
			destID = 0;
			downstreamEntriesAllocated = 0;
			downstreamEntriesFree = 0;
			onuToOnuEntriesAllocated = 0;
			onuToOnuEntriesFree = 0;
			// The list must exist before the setter runs, because the setter compares the new
			// list's bounds against this one.
			upstreamLinks = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationRuleBlockUsageLink>();
		}

		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return 		567;
			}
		}

		/// <summary>
		/// Compares the scalar fields first, then the links entry by entry through EntriesEqual,
		/// not by list reference.
		/// </summary>
		public bool Equals(GetDestinationRuleBlockUsageResponse other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			if (!DownstreamEntriesAllocated.Equals(other.DownstreamEntriesAllocated)) return false;
			if (!DownstreamEntriesFree.Equals(other.DownstreamEntriesFree)) return false;
			if (!OnuToOnuEntriesAllocated.Equals(other.OnuToOnuEntriesAllocated)) return false;
			if (!OnuToOnuEntriesFree.Equals(other.OnuToOnuEntriesFree)) return false;
			if (!UpstreamLinks.EntriesEqual(other.UpstreamLinks)) return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			writer.Write(DownstreamEntriesAllocated);
			writer.Write(DownstreamEntriesFree);
			writer.Write(OnuToOnuEntriesAllocated);
			writer.Write(OnuToOnuEntriesFree);
			// The count byte comes from the list itself and must come before the links, because
			// Unpack reads it to know how many link records follow.
			writer.Write(UpstreamLinksCount);
			for (int i = 0; i < UpstreamLinks.Count; i++)
			{
				UpstreamLinks[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			DownstreamEntriesAllocated = reader.ReadByte();
			DownstreamEntriesFree = reader.ReadByte();
			OnuToOnuEntriesAllocated = reader.ReadByte();
			OnuToOnuEntriesFree = reader.ReadByte();
			// The count is read before any link is read. For a count of 3, the loop unpacks three
			// links in wire order; for 0, the list is left empty.
			byte upstreamLinksCount = reader.ReadByte();
			// Clearing first means that unpacking into a reused instance replaces its old links
			// rather than adding to them.
			UpstreamLinks.Clear();
			while (UpstreamLinks.Count < upstreamLinksCount)
			{
				Ixnedex.Host.Messages.Tip.Structures.DestinationRuleBlockUsageLink value = new Ixnedex.Host.Messages.Tip.Structures.DestinationRuleBlockUsageLink();
				value.Unpack(reader);
				UpstreamLinks.Add(value);
			}
		}

		/// <summary>
		/// Adds 7 fixed bytes (2 for DestID, 1 for each of the four counters, 1 for the count) and
		/// each link's own length. With no links the total is 7.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			length += 2;
			length += 1;
			length += 1;
			length += 1;
			length += 1;
			length += 1;
			for (int i = 0; i < UpstreamLinks.Count; i++)
			{
				length += UpstreamLinks[i].GetByteLength();
			}
			return length;
		}

		public GetDestinationRuleBlockUsageResponse Clone()
		{
			GetDestinationRuleBlockUsageResponse clone = new GetDestinationRuleBlockUsageResponse();
			clone.DestID = DestID;
			clone.DownstreamEntriesAllocated = DownstreamEntriesAllocated;
			clone.DownstreamEntriesFree = DownstreamEntriesFree;
			clone.OnuToOnuEntriesAllocated = OnuToOnuEntriesAllocated;
			clone.OnuToOnuEntriesFree = OnuToOnuEntriesFree;
			// The links are assigned through the setter, so the cloned list must have the same
			// minimum and maximum bounds as the clone's freshly built list.
			clone.UpstreamLinks = UpstreamLinks.Clone();
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		private ushort destID;
		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				destID = value;
			}
		}

		private byte downstreamEntriesAllocated;
		public byte DownstreamEntriesAllocated
		{
			get
			{
				return downstreamEntriesAllocated;
			}
			set
			{
				downstreamEntriesAllocated = value;
			}
		}

		private byte downstreamEntriesFree;
		public byte DownstreamEntriesFree
		{
			get
			{
				return downstreamEntriesFree;
			}
			set
			{
				downstreamEntriesFree = value;
			}
		}

		private byte onuToOnuEntriesAllocated;
		public byte OnuToOnuEntriesAllocated
		{
			get
			{
				return onuToOnuEntriesAllocated;
			}
			set
			{
				onuToOnuEntriesAllocated = value;
			}
		}

		private byte onuToOnuEntriesFree;
		public byte OnuToOnuEntriesFree
		{
			get
			{
				return onuToOnuEntriesFree;
			}
			set
			{
				onuToOnuEntriesFree = value;
			}
		}

		/// <summary>
		/// Computed from the list rather than stored, so it always matches the current number of
		/// links when Pack writes it.
		/// </summary>
		public byte UpstreamLinksCount
		{
			get
			{
				return (byte) (UpstreamLinks.Count);
			}
		}

		private BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationRuleBlockUsageLink> upstreamLinks;
		public BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationRuleBlockUsageLink> UpstreamLinks
		{
			get
			{
				return upstreamLinks;
			}
			// Rejects null, and rejects any list whose MinimumEntries or MaximumEntries differ
			// from the current list, so the bounds chosen in the constructor stay fixed for the
			// object's lifetime.
			set
			{
				if (value == null) throw new System.ArgumentNullException();
				if (value.MinimumEntries != upstreamLinks.MinimumEntries || value.MaximumEntries != upstreamLinks.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				upstreamLinks = value;
			}
		}

	}
}
