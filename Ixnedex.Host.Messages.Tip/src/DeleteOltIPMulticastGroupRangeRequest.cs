using System;
using System.Collections.Generic;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities.Conversions;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework.Fields;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request OLT to delete specific per-group range entries
	/// </summary>
	public sealed class DeleteOltIPMulticastGroupRangeRequest : PackableBase, IMessageRequest, IEquatable<DeleteOltIPMulticastGroupRangeRequest>
	{
		/// <summary>
		/// DomainId is the ID field that the response must echo back.
		/// </summary>
		private UInt16 domainId;
		private BoundedList<OltIgmpPerGroupRangeEntry> entries;

		/// <summary>
		/// Default constructor; creates a new DeleteOltIPMulticastGroupRangeRequest initialized to its defaults
		/// </summary>
		public DeleteOltIPMulticastGroupRangeRequest()
		{
			domainId = 0;
			// The list starts empty with its default bounds; the Entries setter later insists that
			// any replacement keeps those same bounds.
			entries = new BoundedList<OltIgmpPerGroupRangeEntry>();
		}
		/// <summary>
		///  Creates a new instance with the given values
		/// </summary>
		/// <param name="domainId">User-specified domain ID</param>
		/// <param name="entries">Per-group entries</param>
		public DeleteOltIPMulticastGroupRangeRequest(UInt16 domainId, IEnumerable<OltIgmpPerGroupRangeEntry> entries) : this()
		{
			DomainId = domainId;
			// The entries are appended to the new list, so the list's own bounds apply while
			// adding.
			Entries.AddRange(entries);
		}

		/// <summary>
		/// User-specified domain ID
		/// </summary>
		public UInt16 DomainId { get { return domainId; } set { domainId = value; } }
		/// <summary>
		/// Number of elements in Entries
		/// </summary>
		public UInt16 EntriesCount { get { return (UInt16)Entries.Count; } }
		/// <summary>
		/// Per-group entries
		/// </summary>
		public BoundedList<OltIgmpPerGroupRangeEntry> Entries
		{
			get { return entries; }
			set
			{
				if(value == null) { throw new ArgumentNullException(); }
				// Swapping in a list with different bounds would change the limits placed on this
				// message, so the setter rejects it.
				if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				entries = value;
			}
		}

		/// <summary>
		/// This must stay equal to the descriptor's MessageID and to the response's ID.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 458; } }
		/// <summary>
		/// Send this request to an OLT and return the result
		/// </summary>
		/// <param name="olt">The OLT to send this message to</param>
		public SendResult Send(OltCommunication olt) { return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupRangeResponse())); }
		/// <summary>
		/// Send this request to an OLT and return the result
		/// </summary>
		/// <param name="olt">The OLT to send this message to</param>
		/// <param name="timeout">The maximum time to wait for a response</param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupRangeResponse(), timeout)); }
		/// <summary>
		/// Send this request to an OLT and return the result
		/// </summary>
		/// <param name="olt">The OLT to send this message to</param>
		/// <param name="timeoutMs">The maximum time in milliseconds to wait for a response</param>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs) { return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupRangeResponse(), timeoutMs)); }

		/// <summary>
		/// Compare this instance to another, checking for exact value equality
		/// </summary>
		public bool Equals(DeleteOltIPMulticastGroupRangeRequest other)
		{
			if (other == null) { return false; }
			// Entries are compared element by element with EntriesEqual rather than by list
			// reference.
			return DomainId.Equals(other.DomainId) && Entries.EntriesEqual(other.Entries);
		}
		/// <summary>
		/// Write this instance to the given BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
			writer.Write(EntriesCount);
			// The count is written before the entries so that Unpack knows how many to read.
			for (Int32 i = 0; i < (Int32)Entries.Count; i++) { Entries[i].Pack(writer); }
		}
		/// <summary>
		/// Read the fields of this instance from the given BinaryReader
		/// </summary>
		/// <param name="reader">BinaryReader to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Read order mirrors Pack: DomainId, then the count, then the entries.
			DomainId = reader.ReadUInt16();
			UInt16 entriesCount = reader.ReadUInt16();
			// Any existing entries are dropped so that the unpacked list holds exactly
			// entriesCount items.
			Entries.Clear();
			// A count of zero leaves the list empty. If the stream ends before all entries are
			// read, the reader throws partway through and Entries stays partially filled.
			while (Entries.Count < entriesCount)
			{
				OltIgmpPerGroupRangeEntry temp = new OltIgmpPerGroupRangeEntry();
				temp.Unpack(reader);
				Entries.Add(temp);
			}
		}
		/// <summary>
		/// Return the number of bytes required to write this instance of this message
		/// </summary>
		public Int32 GetByteLength()
		{
			// Worked example: with 3 entries of n bytes each, the size is 2 + 2 + 3n.
			Int32 size = 0;
			size += 2;
			size += 2; // EntriesCount
			for (Int32 entriesIndex = 0; entriesIndex < (Int32)Entries.Count; entriesIndex++) { size += Entries[entriesIndex].GetByteLength(); }
			return size;
		}

		/// <summary>
		/// Create an exact copy of this instance
		/// </summary>
		public DeleteOltIPMulticastGroupRangeRequest Clone()
		{
			DeleteOltIPMulticastGroupRangeRequest ret = new DeleteOltIPMulticastGroupRangeRequest();
			ret.DomainId = DomainId;
			// Cloning the list gives the copy its own Entries, so changing one instance does not
			// affect the other.
			ret.Entries = Entries.Clone();
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Copies known values in this request to a GetOltIPMulticastGroupRange message response
		/// </summary>
		public GetOltIPMulticastGroupRangeResponse ToGetResponse()
		{
			GetOltIPMulticastGroupRangeResponse ret = new GetOltIPMulticastGroupRangeResponse();
			ret.DomainId = DomainId;
			ret.Entries = Entries.Clone();
			return ret;
		}
		/// <summary>
		/// Copies known values in this request to a AddOltIPMulticastGroupRange message request
		/// </summary>
		public AddOltIPMulticastGroupRangeRequest ToAddRequest()
		{
			AddOltIPMulticastGroupRangeRequest ret = new AddOltIPMulticastGroupRangeRequest();
			ret.DomainId = DomainId;
			ret.Entries = Entries.Clone();
			return ret;
		}

		/// <summary>
		/// Contains the result of sending this message to an OLT, including success status, the request, and possibly the response
		/// </summary>
		public sealed new class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// A failed send skips the ID check, since the response may be null in that case.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				if (IsSuccess == false) { return; }
				// A successful reply whose DomainId differs from the request's is treated as
				// belonging to another exchange, and the constructor throws.
				if (Request.DomainId.Equals(Response.DomainId) == false) { throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId)); }
			}
			/// <summary>
			/// The request that was sent
			/// </summary>
			public new DeleteOltIPMulticastGroupRangeRequest Request { get { return (DeleteOltIPMulticastGroupRangeRequest)base.Request; } }
			/// <summary>
			/// The response that was received, or null if there was no response
			/// </summary>
			public new DeleteOltIPMulticastGroupRangeResponse Response { get { return (DeleteOltIPMulticastGroupRangeResponse)base.Response; } }
		}
	}
}
