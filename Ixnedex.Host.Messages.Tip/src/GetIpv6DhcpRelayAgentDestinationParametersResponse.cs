/*
 * Holds the reply to message 480: a destination ID, an IPv6 link address and a bounded list of
 * insertion entries. Pack and Unpack use one byte order: ID, address, entry count, then entries.
 * GetByteLength sizes that same layout. Clone and ToSetRequest build new objects from the cloned
 * address and list.
 */
using System;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetIpv6DhcpRelayAgentDestinationParametersResponse : PackableBase, IMessageResponse, IEquatable<GetIpv6DhcpRelayAgentDestinationParametersResponse>, ICloneable
    {
		private UInt16 destID;
		private Ipv6Address linkAddress;
		private BoundedList<DhcpV6RelayAgentInsertionEntry> insertionEntries;

		public GetIpv6DhcpRelayAgentDestinationParametersResponse()
        {
			destID = 0;
			linkAddress = new Ipv6Address();
			// These bounds are the ones the InsertionEntries setter later requires any replacement
			// list to match.
			insertionEntries = new BoundedList<DhcpV6RelayAgentInsertionEntry>(-1, 64);
        }

		public UInt16 DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		public Utilities.Ipv6Address LinkAddress
		{
			get { return linkAddress; }
			set 
			{
				if (value == null) throw new ArgumentNullException();
				linkAddress = value;
			}
		}

		public UInt16 InsertionEntriesCount
		{
			// Derived from the list on each read rather than stored, so it always agrees with the
			// entries that Pack writes.
			get { return (UInt16)InsertionEntries.Count; }
		}

		public BoundedList<DhcpV6RelayAgentInsertionEntry> InsertionEntries
		{
			get { return insertionEntries; }
			set 
			{
				if (value == null) throw new ArgumentNullException();
				// A replacement list with different bounds is rejected, so the bounds set in the
				// constructor hold for the life of the object.
				if (value.MinimumEntries != insertionEntries.MinimumEntries ||
					value.MaximumEntries != insertionEntries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				insertionEntries = value;
			}
		}


		UInt16 IMessagePart.MessageID { get { return 480;} }

		public bool Equals(GetIpv6DhcpRelayAgentDestinationParametersResponse other)
		{
			if (other == null) return false;
			
			return DestID.Equals(other.DestID) &&
				LinkAddress.Equals(other.LinkAddress) &&
				InsertionEntries.EntriesEqual(other.InsertionEntries);
		}

		#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			LinkAddress.Pack(writer);
			// The count goes before the entries so Unpack knows how many entries to read.
			writer.Write(InsertionEntriesCount);
			for (int i = 0; i < InsertionEntries.Count; i++)
			{
				InsertionEntries[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			// Fills the existing address object in place, which relies on the setter never letting
			// it become null.
			LinkAddress.Unpack(reader);
			UInt16 insertionEntriesCountCounter = reader.ReadUInt16();
			// Clearing first stops a second Unpack from appending to entries left by an earlier
			// one.
			InsertionEntries.Clear();		
			while (InsertionEntries.Count < insertionEntriesCountCounter)
			{
				DhcpV6RelayAgentInsertionEntry field = new DhcpV6RelayAgentInsertionEntry();
				field.Unpack(reader);
				InsertionEntries.Add(field);
			}
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength()
		{
			int value = 0;
			// 2 bytes for DestID, 16 for the IPv6 address and 2 for the count, plus each entry's
			// own length. An empty list gives 20 bytes.
			value += 2;
			value += 16;
			value += 2;
			for (int i = 0; i < InsertionEntries.Count; i++ )
			{
				value += InsertionEntries[i].GetByteLength();
			}
			return value;
		}

		#endregion

		#region ICloneable Members

		public GetIpv6DhcpRelayAgentDestinationParametersResponse Clone()
		{
			GetIpv6DhcpRelayAgentDestinationParametersResponse clone = new GetIpv6DhcpRelayAgentDestinationParametersResponse();
			clone.DestID = this.DestID;
			clone.LinkAddress = this.LinkAddress.Clone();
			// Assigned through the setter, so the cloned list must keep the original bounds or
			// ArgumentException is thrown.
			clone.InsertionEntries = this.InsertionEntries.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// Copies the Clone results of the address and list into message 481, the Set request the
		/// descriptor's response converter produces.
		/// </summary>
		public SetIpv6DhcpRelayAgentDestinationParametersRequest ToSetRequest()
		{
			SetIpv6DhcpRelayAgentDestinationParametersRequest clone = new SetIpv6DhcpRelayAgentDestinationParametersRequest();
			clone.DestID = this.DestID;
			clone.LinkAddress = this.LinkAddress.Clone();
			clone.InsertionEntries = this.InsertionEntries.Clone();
			return clone;
		}
	}
}
