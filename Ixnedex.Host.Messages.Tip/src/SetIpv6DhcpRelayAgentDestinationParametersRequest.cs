/*
 * Builds and sends message 481, which writes a destination's link address and insertion entries,
 * and checks the reply. Its fields, byte layout and list bounds match the Get reply for message
 * 480, so the two convert into each other field for field. Send passes the request and an empty
 * Set response to OltCommunication and wraps the outcome in SendResult. On success, SendResult
 * checks that the reply's DestID matches the one sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetIpv6DhcpRelayAgentDestinationParametersRequest : PackableBase, IMessageRequest, IEquatable<SetIpv6DhcpRelayAgentDestinationParametersRequest>, ICloneable
    {
		/// <summary>
		/// Typed wrapper around the send outcome. On success the constructor throws
		/// IDFieldMismatchException if the reply names a different DestID; for example, sending 5
		/// and receiving 7 gives "DestID value was 5, is now 7". Failed sends are not checked.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					if (!Request.DestID.Equals(Response.DestID))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}
				}
			}

			/// <summary>
			/// Both properties hide the base ones and cast the base objects to this message's
			/// request and reply classes.
			/// </summary>
			public new SetIpv6DhcpRelayAgentDestinationParametersRequest Request { get { return (SetIpv6DhcpRelayAgentDestinationParametersRequest)base.Request; } }

			public new SetIpv6DhcpRelayAgentDestinationParametersResponse Response { get { return (SetIpv6DhcpRelayAgentDestinationParametersResponse)base.Response; } }
		}

		private UInt16 destID;
		private Ipv6Address linkAddress;
		private BoundedList<DhcpV6RelayAgentInsertionEntry> insertionEntries;

		public SetIpv6DhcpRelayAgentDestinationParametersRequest()
        {
			destID = 0;
			linkAddress = new Ipv6Address();
			insertionEntries = new BoundedList<DhcpV6RelayAgentInsertionEntry>(-1,64);
        }

		/// <summary>
		/// Chains to the default constructor first, so the list exists before AddRange runs. A null
		/// linkAddress throws through the property setter.
		/// </summary>
		public SetIpv6DhcpRelayAgentDestinationParametersRequest(UInt16 destID, Ipv6Address linkAddress, IEnumerable<DhcpV6RelayAgentInsertionEntry> insertionEntries)
			: this()
        {
			DestID = destID;
			LinkAddress = linkAddress;
			// Appends to the freshly built list, so the bounds from the default constructor stay
			// in place.
			InsertionEntries.AddRange(insertionEntries);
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
			get { return (UInt16)InsertionEntries.Count; }
		}

		public BoundedList<DhcpV6RelayAgentInsertionEntry> InsertionEntries
		{
			get { return insertionEntries; }
			set 
			{
				if (value == null) throw new ArgumentNullException();
				// Same bound check as in the Get reply: only a list with matching minimum and
				// maximum may replace the current one.
				if (value.MinimumEntries != insertionEntries.MinimumEntries ||
					value.MaximumEntries != insertionEntries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				insertionEntries = value;
			}
		}


		UInt16 IMessagePart.MessageID { get { return 481;} }

		public bool Equals(SetIpv6DhcpRelayAgentDestinationParametersRequest other)
		{
			if (other == null) return false;
			
			return DestID.Equals(other.DestID) &&
				LinkAddress.Equals(other.LinkAddress) &&
				InsertionEntries.EntriesEqual(other.InsertionEntries);
		}

		/// <summary>
		/// Each overload hands over a new empty Set response for the reply to be read into. The
		/// three differ only in how the timeout is given.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpRelayAgentDestinationParametersResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpRelayAgentDestinationParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIpv6DhcpRelayAgentDestinationParametersResponse(), timeoutMs));
		}

		#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			LinkAddress.Pack(writer);
			// Count before entries, matching the order Unpack reads.
			writer.Write(InsertionEntriesCount);
			for (int i = 0; i < InsertionEntries.Count; i++)
			{
				InsertionEntries[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			LinkAddress.Unpack(reader);
			UInt16 insertionEntriesCountCounter = reader.ReadUInt16();
			// Cleared before refilling, so repeated Unpack calls do not accumulate entries.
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
			// 20 fixed bytes for ID, address and count, then each entry's length.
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

		public SetIpv6DhcpRelayAgentDestinationParametersRequest Clone()
		{
			SetIpv6DhcpRelayAgentDestinationParametersRequest clone = new SetIpv6DhcpRelayAgentDestinationParametersRequest();
			clone.DestID = this.DestID;
			clone.LinkAddress = this.LinkAddress.Clone();
			clone.InsertionEntries = this.InsertionEntries.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// Builds the Get reply that would carry these same values, using the Clone results of the
		/// address and list.
		/// </summary>
		public GetIpv6DhcpRelayAgentDestinationParametersResponse ToGetResponse()
		{
			GetIpv6DhcpRelayAgentDestinationParametersResponse clone = new GetIpv6DhcpRelayAgentDestinationParametersResponse();
			clone.DestID = this.DestID;
			clone.LinkAddress = this.LinkAddress.Clone();
			clone.InsertionEntries = this.InsertionEntries.Clone();
			return clone;
		}
	}
}
