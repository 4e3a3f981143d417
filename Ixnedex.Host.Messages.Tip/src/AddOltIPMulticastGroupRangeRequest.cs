/*
 * Builds, serializes and sends a request that adds IGMP per-group range entries under a domain ID.
 * A caller fills DomainId and Entries. Send then hands the request and a fresh
 * AddOltIPMulticastGroupRangeResponse to an OltCommunication and wraps the outcome in SendResult,
 * which checks the domain ID the reply echoes. Pack and Unpack share one wire layout, and
 * GetByteLength measures it. The To methods turn the request into its Get and Delete counterparts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class AddOltIPMulticastGroupRangeRequest : PackableBase, IMessageRequest, IEquatable<AddOltIPMulticastGroupRangeRequest>
	{
		#region Instance Vars
		private UInt16 domainId;
		/// <summary>
		/// Created in the default constructor and never null afterward, because the Entries setter
		/// rejects null.
		/// </summary>
		private BoundedList<OltIgmpPerGroupRangeEntry> entries;
		#endregion

		#region Constructors
		public AddOltIPMulticastGroupRangeRequest()
		{
			this.domainId = 0;
			this.entries = new BoundedList<OltIgmpPerGroupRangeEntry>();
		}
		public AddOltIPMulticastGroupRangeRequest(UInt16 domainId, IEnumerable<OltIgmpPerGroupRangeEntry> entries)
			: this()
		{
			DomainId = domainId;
			Entries.AddRange(entries);
		}
		#endregion

		#region Properties
		public UInt16 DomainId
		{
			get { return domainId; }
			set { this.domainId = value; }
		}
		public UInt16 EntriesCount { get { return (UInt16)this.Entries.Count; } }
		public BoundedList<OltIgmpPerGroupRangeEntry> Entries
		{
			get { return entries; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must report the same minimum and maximum as the current one,
				// so the bounds from construction stay fixed.
				if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				entries = value;
			}
		}
		/// <summary>
		/// Explicit implementation; the Add response reports the same ID.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 0x01C9; } }
		#endregion

		#region Methods
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupRangeResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupRangeResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupRangeResponse(), timeoutMs));

		}

		public bool Equals(AddOltIPMulticastGroupRangeRequest other)
		{
			if (other == null)
				return false;
			return DomainId.Equals(other.DomainId) && Entries.EntriesEqual(other.Entries);
		}

		/// <summary>
		/// Layout is DomainId (2 bytes), then the entry count (2 bytes), then each entry in list
		/// order; Unpack reads the same order back.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
			writer.Write(EntriesCount);
			for (int i = 0; i < Entries.Count; i++)
				Entries[i].Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
			UInt16 countOfEntries = reader.ReadUInt16();
			// Clearing first lets a reused instance be refilled; a count of 0 leaves the list
			// empty.
			Entries.Clear();
			while (Entries.Count < countOfEntries)
			{
				OltIgmpPerGroupRangeEntry temp = new OltIgmpPerGroupRangeEntry();
				temp.Unpack(reader);
				Entries.Add(temp);
			}
		}

		/// <summary>
		/// Always 4 header bytes plus the entries' own lengths; for example, three 10-byte entries
		/// give 4 + 30 = 34.
		/// </summary>
		public int GetByteLength()
		{
			int size = 0;
			size += sizeof(UInt16);
			size += sizeof(UInt16);
			for (int i = 0; i < Entries.Count; i++)
				size += Entries[i].GetByteLength();
			return size;
		}

		public AddOltIPMulticastGroupRangeRequest Clone()
		{
			AddOltIPMulticastGroupRangeRequest ret = new AddOltIPMulticastGroupRangeRequest();
			ret.DomainId = DomainId;
			// Assigned through the setter, so the cloned list must report the same bounds as the
			// new instance's list, or the setter throws.
			ret.Entries = Entries.Clone();
			return ret;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetOltIPMulticastGroupRangeResponse ToGetResponse()
		{
			GetOltIPMulticastGroupRangeResponse ret = new GetOltIPMulticastGroupRangeResponse();
			ret.DomainId = DomainId;
			ret.Entries = Entries.Clone();
			return ret;
		}
		public DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest()
		{
			DeleteOltIPMulticastGroupRangeRequest ret = new DeleteOltIPMulticastGroupRangeRequest();
			ret.DomainId = DomainId;
			ret.Entries = Entries.Clone();
			return ret;
		}

		#endregion

		#region Result Class
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
					// Only on success: the response's DomainId must equal the request's, or the
					// constructor throws IDFieldMismatchException.
					if (!Request.DomainId.Equals(Response.DomainId))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
				}
			}

			/// <summary>
			/// These are re-typed views of the base Request and Response; the casts rely on Send
			/// pairing this request with an AddOltIPMulticastGroupRangeResponse.
			/// </summary>
			public new AddOltIPMulticastGroupRangeRequest Request { get { return (AddOltIPMulticastGroupRangeRequest)base.Request; } }
			public new AddOltIPMulticastGroupRangeResponse Response { get { return (AddOltIPMulticastGroupRangeResponse)base.Response; } }
		}
		#endregion

	}
}
