using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request 444 adds multicast group memberships with VLAN to one ONU. The frame is the 6-byte
	/// ONU address, a one-byte group count, then each group in order.
	/// </summary>
	public sealed class AddOnuIgmpGroupsWithVidRequest : PackableBase, IMessageRequest, IEquatable<AddOnuIgmpGroupsWithVidRequest>
	{
		private Utilities.MacAddress onu;
		private BoundedList<OnuIgmpGroup> groups;

		/// <summary>
		/// Create a new instance.
		/// </summary>
		public AddOnuIgmpGroupsWithVidRequest()
		{
			onu = new Utilities.MacAddress();
			groups = new BoundedList<OnuIgmpGroup>();
		}

		/// <summary>
		/// Create a new instance with the provided values.
		/// </summary>
		public AddOnuIgmpGroupsWithVidRequest(Utilities.MacAddress onu, IEnumerable<OnuIgmpGroup> groups) : this()
		{
		    Onu = onu;
            // The default constructor runs first, so the groups are appended to an empty list
            // rather than replacing it.
            Groups.AddRange(groups);
		}

		/// <summary>
		/// ONU to modify
		/// This is required when using this feature
		/// This specific ONU will be modified (including vport and Pon port)
		/// </summary>
		public Utilities.MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				onu = value;
			}
		}


		/// <summary>
		/// Number of groups to configure for the ONU.
		/// </summary>
		public byte GroupsCount
		{
			get
			{
			    // The count is cast to a byte, so it is written correctly only while there are at
			    // most 255 groups.
			    return (byte)Groups.Count;
			}
		}

		/// <summary>
		/// The groups to add to an ONU.
		/// </summary>
		public BoundedList<OnuIgmpGroup> Groups
		{
			get
			{
				return groups;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				// Replacing the list is refused unless the bounds match, so the entry limits stay
				// the same for the life of the request.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				groups = value;
			}
		}

		#region IMessagePart Methods
		/// <summary>
		/// Gets the message ID value to send with this request.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 444; }
		}
		#endregion IMessagePart Methods

		public SendResult Send(OltCommunication olt)
		{
		    return new SendResult(olt.Send(this, new AddOnuIgmpGroupsWithVidResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
		    return new SendResult(olt.Send(this, new AddOnuIgmpGroupsWithVidResponse(), timeout));
		}

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOnuIgmpGroupsWithVidResponse(), timeoutMs));
        }

		public sealed class SendResult : SendMessageResponse
		{
		    internal SendResult(SendMessageResponse result) : base(result)
			{
				// Throws when the response names a different ONU than the one sent, so a reply
				// meant for another request is not taken as success. Failed sends are not checked.
				if (IsSuccess && !Request.Onu.Equals(Response.Onu))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
			}

			public new AddOnuIgmpGroupsWithVidRequest Request
			{
				get
				{
					return (AddOnuIgmpGroupsWithVidRequest)base.Request;
				}
			}

			public new AddOnuIgmpGroupsWithVidResponse Response
			{
				get
				{
					return (AddOnuIgmpGroupsWithVidResponse)base.Response;
				}
			}
		}

		#region IEquatable<AddOnuIgmpGroupsWithVidRequest> Members
		/// <summary>
		/// Compare this object to the provided object.
		/// </summary>
		/// <returns>True if the objects are equal.</returns>
		public bool Equals(AddOnuIgmpGroupsWithVidRequest other)
		{
			if (other == null)
				return false;

			// Groups are compared entry by entry with EntriesEqual, not by list reference.
			return Onu.Equals(other.Onu) && Groups.EntriesEqual(other.Groups);
		}
		#endregion IEquatable<AddOnuIgmpGroupsWithVidRequest> Members

		#region BytePackable
		/// <summary>
		/// Pack this structure using Little Endian.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
			// The count byte must come before the groups because Unpack reads it first to know how
			// many groups follow.
			writer.Write(GroupsCount);
			for (int i = 0; i < Groups.Count; i++)
				Groups[i].Pack(writer);
		}

		/// <summary>
		/// Unpack this structure from the byte array in Little Endian.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Onu.Unpack(reader);
			byte numOfequests = reader.ReadByte();
			// The list is cleared first so that reading into a reused instance does not keep
			// groups from an earlier frame.
			Groups.Clear();
			// Reads exactly the announced number of groups. A count of zero leaves the list empty,
			// and a short stream throws from the reader.
			while (Groups.Count < numOfequests)
			{
				OnuIgmpGroup tmp = new OnuIgmpGroup();
				tmp.Unpack(reader);
				Groups.Add(tmp);
			}
		}

		/// <summary>
		/// Gets the length in bytes of the byte array representing this structure
		/// </summary>
		/// <returns>the length of the structure</returns>
		public int GetByteLength()
		{
			int length = 0;
			// Example: an ONU with two groups of 5 bytes each gives 6 + 1 + 10 = 17 bytes.
			length += 6;							// Onu
			length += 1;							// GroupsCount
			for (int i = 0; i < Groups.Count; i++)
				length += Groups[i].GetByteLength();	// Groups
			return length;
		}
		#endregion BytePackable

		/// <summary>
		/// Create a deep copy of the object.
		/// </summary>
		/// <returns>The copy.</returns>
		public AddOnuIgmpGroupsWithVidRequest Clone()
		{
			AddOnuIgmpGroupsWithVidRequest copy = new AddOnuIgmpGroupsWithVidRequest();
			copy.Onu = Onu.Clone();
			// This goes through the Groups setter, which accepts the clone only if it keeps the
			// same entry limits.
			copy.Groups = Groups.Clone();
			return copy;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Create a new DeleteOnuIgmpGroupWithVidRequest from the fields of this object.
		/// </summary>
		/// <returns>The new object.</returns>
		public DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest()
		{
			// The delete request gets copies of the ONU and groups, so changes to it do not affect
			// this request.
			DeleteOnuIgmpGroupWithVidRequest result = new DeleteOnuIgmpGroupWithVidRequest();
			result.Onu = Onu.Clone();
			result.Groups = Groups.Clone();
			return result;
		}
		/// <summary>
		/// Create a new GetOnuIgmpGroupWithVidResponse from the fields of this object.
		/// </summary>
		/// <returns>The new object.</returns>
		public GetOnuIgmpGroupWithVidResponse ToGetResponse()
		{
			GetOnuIgmpGroupWithVidResponse result = new GetOnuIgmpGroupWithVidResponse();
			result.Onu = Onu.Clone();
			result.Groups = Groups.Clone();
			return result;
		}
	}
}
