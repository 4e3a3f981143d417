/*
 * Carries the parameters for one destination: a destination ID, an IPv6 link address and up to a
 * bounded number of insertion entries, each of which packs itself. Pack writes these in that
 * order, with a 2-byte entry count before the entries. Unpack reads them back in the same order
 * into the existing objects. GetByteLength totals the same parts. Equals compares all three
 * fields, and each setter raises PropertyChanged only on a real change.
 * SetIpv6DhcpRelayAgentDestinationParametersRequest derives from this class and sends it
 * unchanged.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetIpv6DhcpRelayAgentDestinationParametersResponseBase : PackableNotifyBase, System.IEquatable<GetIpv6DhcpRelayAgentDestinationParametersResponseBase>
	{

		public GetIpv6DhcpRelayAgentDestinationParametersResponseBase()
		{
			destID = 0;
			linkAddress = new Ipv6Address();
			// These bounds are the ones the InsertionEntries setter later requires any replacement
			// list to repeat.
			insertionEntries = new BoundedList<DhcpV6RelayAgentInsertionEntry>(-1, 64);
		}

		public GetIpv6DhcpRelayAgentDestinationParametersResponseBase(ushort destID, Ipv6Address linkAddress, System.Collections.Generic.IEnumerable<DhcpV6RelayAgentInsertionEntry> insertionEntries) : this()
		{
			DestID = destID;
			// This goes through the setter, so a null linkAddress throws ArgumentNullException.
			LinkAddress = linkAddress;
			InsertionEntries.AddRange(insertionEntries);
		}

		public GetIpv6DhcpRelayAgentDestinationParametersResponseBase(ushort destID, Ipv6Address linkAddress, params DhcpV6RelayAgentInsertionEntry[] insertionEntries) : this()
		{
			DestID = destID;
			LinkAddress = linkAddress;
			InsertionEntries.AddRange(insertionEntries);
		}

        private ushort destID;
        public ushort DestID
        {
            get { return destID; }
            set
            {
                if (value == DestID)
                    return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));                
            }
        }

        private Ipv6Address linkAddress;
        public Ipv6Address LinkAddress
        {
            get { return linkAddress; }
            set
            {
                if (value == LinkAddress)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                linkAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkAddress"));                
            }
        }

		public ushort InsertionEntriesCount
		{
			get
			{
				// The entry count is written to the stream as a 2-byte value ahead of the entries.
				return (ushort)InsertionEntries.Count;
			}
		}

        private BoundedList<DhcpV6RelayAgentInsertionEntry> insertionEntries;
		public BoundedList<DhcpV6RelayAgentInsertionEntry> InsertionEntries
		{
			get { return insertionEntries; }
			set
			{
				// A replacement list must be non-null and carry the same MinimumEntries and
				// MaximumEntries set in the constructor. Otherwise an exception is thrown and the
				// current list is kept.
				if(object.ReferenceEquals(value, InsertionEntries))
					return;
				if(value == null)
					throw new System.ArgumentNullException();
				if(value.MinimumEntries != insertionEntries.MinimumEntries ||
					value.MaximumEntries != insertionEntries.MaximumEntries)
					throw new System.ArgumentException(
						"MinimumEntries and MaximumEntries must match current value");
				insertionEntries = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InsertionEntries"));
			}
		}

		#region IEquatable<GetIpv6DhcpRelayAgentDestinationParametersResponseBase> Members

		public bool Equals(GetIpv6DhcpRelayAgentDestinationParametersResponseBase other)
		{
			if(object.ReferenceEquals(other, null))
				return false;
			return
				DestID.Equals(other.DestID) &&
				LinkAddress.Equals(other.LinkAddress) &&
				InsertionEntries.EntriesEqual(other.InsertionEntries);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Field order here defines the wire format: DestID, LinkAddress, count, entries. Unpack
		/// and GetByteLength must follow the same order and sizes.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(DestID);
			LinkAddress.Pack(writer);
			writer.Write(InsertionEntriesCount);
			for(int i = 0; i < InsertionEntries.Count; ++i)
				InsertionEntries[i].Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{

			// 0: DestID
			try { DestID = reader.ReadUInt16(); }
			catch(System.Exception) { throw new MessageUnpackException("DestID"); }

			// 0: LinkAddress
			try { LinkAddress.Unpack(reader); }
			catch(System.Exception) { throw new MessageUnpackException("LinkAddress"); }

			// 0: InsertionEntriesCount
			ushort insertionEntriesCount = 0;
			try { insertionEntriesCount = reader.ReadUInt16(); }
			catch(System.Exception) { throw new MessageUnpackException("InsertionEntriesCount"); }

			// 0: InsertionEntries
			try
			{
				// Clearing first makes the list hold exactly the count read from the stream. Each
				// entry is a new object unpacked in place, then added.
				InsertionEntries.Clear();				
				while (InsertionEntries.Count < insertionEntriesCount)
				{
					DhcpV6RelayAgentInsertionEntry insertionEntries_Item = new DhcpV6RelayAgentInsertionEntry();
					insertionEntries_Item.Unpack(reader);
					InsertionEntries.Add(insertionEntries_Item);
				}
			}
			catch(MessageUnpackException ex)
			{ throw new MessageUnpackException("InsertionEntries", ex.FailurePath); }

		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Example: with two entries of 5 bytes each, the length is 2 + 16 + 2 + 10 = 30.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			result += 2; // destID
			result += 16; // linkAddress
			result += 2; // insertionEntriesCount
			for(int i = 0; i < InsertionEntries.Count; ++i)
			{
				result += InsertionEntries[i].GetByteLength();
			}
			return result;
		}

		#endregion
	}
}
