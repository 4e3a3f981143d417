/*
 * Defines the request and response for message ID 402, exchanged over an OLT connection. The
 * request carries only a 16-bit domain id. The response carries that id, a flags byte and three
 * count-prefixed lists: downstream rules, upstream rules and multicast links. Both types write and
 * read their fields in one fixed order, and GetByteLength adds up the same fields in that order.
 * Send passes the request, together with a new GetOltDomainRulesResponse, to the connection and
 * wraps the outcome in SendResult, which checks on success that the domain ids match.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOltDomainRulesRequest : PackableBase, IMessageRequest, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetOltDomainRulesRequest>

	{

		#region Constructors

		public GetOltDomainRulesRequest()
			: base()
		{
			domainId = 0;
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the default is applied before the given
		/// domain id overwrites it.
		/// </summary>
		public GetOltDomainRulesRequest(ushort domainId)
			: this()
		{
			this.DomainId = domainId;
		}

		#endregion

		#region Public Members

		#region Properties

		private ushort domainId;
		public ushort DomainId
		{
			get
			{
				return domainId;
			}
			set
			{
				domainId = value;
			}
		}

		#endregion

		#region IMessagePart

		/// <summary>
		/// The request and the response both report 402, so the pair is matched under one message
		/// ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return (ushort)(402);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The three overloads differ only in how the timeout is given. Any of them can throw
		/// IDFieldMismatchException from the SendResult constructor when a successful reply carries
		/// a different domain id.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltDomainRulesResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltDomainRulesResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltDomainRulesResponse(), timeoutMs));
		}

		#endregion

		#endregion

		#region IEquatable<GetOltDomainRulesRequest> Members

		public bool Equals(GetOltDomainRulesRequest other)
		{
			// Casting to object makes this a plain reference null check that cannot call an
			// overloaded == operator.
			if ((object)other == null)
			{
				return false;
			}

			return DomainId.Equals(other.DomainId);
		}

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// BinaryWriter writes the ushort as two little-endian bytes; Unpack must read the same
		/// field with ReadUInt16.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
		}

		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
		}

		/// <summary>
		/// Must equal the bytes Pack writes, which here is 2.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;

			length += 2;	// DomainId

			return length;
		}

		#endregion

		#region ICloneable Members

		public GetOltDomainRulesRequest Clone()
		{
			GetOltDomainRulesRequest clone = new GetOltDomainRulesRequest();

			clone.DomainId = this.DomainId;

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region ToCorrespondingResponse

		/// <summary>
		/// Copies only the domain id, the one field the request holds.
		/// </summary>
		public SetOltDomainRulesResponse ToSetResponse()
		{
			var response = new SetOltDomainRulesResponse();

			response.DomainId = this.DomainId;

			return response;
		}

		public DeleteOltDomainRulesResponse ToDeleteResponse()
		{
			var response = new DeleteOltDomainRulesResponse();

			response.DomainId = this.DomainId;

			return response;
		}

		#endregion

		#region SendResult

		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The check runs only when IsSuccess is true, so a failed send is returned without
				// comparing ids. For example, a request for id 5 that gets a reply with id 7
				// throws with "DomainId value was 5, is now 7".
				if (this.IsSuccess)
				{
					if (!Request.DomainId.Equals(Response.DomainId))
						throw new IDFieldMismatchException(
							String.Format("ID field mismatch! {0} value was {1}, is now {2}",
							"DomainId", Request.DomainId, Response.DomainId));
				}
			}

			/// <summary>
			/// Hides the base property with a typed view. The cast throws if base.Request holds a
			/// different message type.
			/// </summary>
			public new GetOltDomainRulesRequest Request
			{
				get
				{
					return (GetOltDomainRulesRequest)base.Request;
				}
			}

			public new GetOltDomainRulesResponse Response
			{
				get
				{
					return (GetOltDomainRulesResponse)base.Response;
				}
			}
		}

		#endregion

	}
}
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOltDomainRulesResponse : PackableBase, IMessageResponse, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetOltDomainRulesResponse>

	{

		#region Constructors

		public GetOltDomainRulesResponse()
			: base()
		{
			domainId = 0;
			flags = OltGlobalRulesFlags.None;
			// The bounds given here become the reference values that the list setters compare
			// against when a list is replaced.
			downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
			upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
			multicastLinks = new BoundedList<DomainRulesMulticastLink>(-1, 4);
		}

		#endregion

		#region Public Members

		#region Properties

		private ushort domainId;
		public ushort DomainId
		{
			get
			{
				return domainId;
			}
			set
			{
				domainId = value;
			}
		}

		private OltGlobalRulesFlags flags;
		public OltGlobalRulesFlags Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}

		/// <summary>
		/// The count goes on the wire as a single byte, so the cast keeps only the low 8 bits of
		/// Count.
		/// </summary>
		public byte DownstreamRulesCount
		{
			get
			{
				return (byte)DownstreamRules.Count;
			}
		}

		private BoundedList<OltRuleEntry> downstreamRules;
		public BoundedList<OltRuleEntry> DownstreamRules
		{
			get
			{
				return downstreamRules;
			}
			set
			{
				// Rejects null, and rejects any list whose MinimumEntries or MaximumEntries differ
				// from the current list, so assigning a list cannot change its limits. The given
				// instance is stored as is.
				if (value == null)
					throw new ArgumentNullException();

				if (value.MinimumEntries != downstreamRules.MinimumEntries || value.MaximumEntries != downstreamRules.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				downstreamRules = value;
			}
		}

		public byte UpstreamRulesCount
		{
			get
			{
				return (byte)UpstreamRules.Count;
			}
		}

		private BoundedList<OltRuleEntry> upstreamRules;
		public BoundedList<OltRuleEntry> UpstreamRules
		{
			get
			{
				return upstreamRules;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				if (value.MinimumEntries != upstreamRules.MinimumEntries || value.MaximumEntries != upstreamRules.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				upstreamRules = value;
			}
		}

		public byte MulticastLinksCount
		{
			get
			{
				return (byte)MulticastLinks.Count;
			}
		}

		private BoundedList<DomainRulesMulticastLink> multicastLinks;
		public BoundedList<DomainRulesMulticastLink> MulticastLinks
		{
			get
			{
				return multicastLinks;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				if (value.MinimumEntries != multicastLinks.MinimumEntries || value.MaximumEntries != multicastLinks.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				multicastLinks = value;
			}
		}

		#endregion

		#region IMessagePart

		ushort IMessagePart.MessageID
		{
			get
			{
				return (ushort)(402);
			}
		}

		#endregion

		#endregion

		#region IEquatable<GetOltDomainRulesResponse> Members

		public bool Equals(GetOltDomainRulesResponse other)
		{
			if ((object)other == null)
			{
				return false;
			}

			// The lists are compared with EntriesEqual, not by reference, so two responses with
			// equal entries in separate lists are equal.
			return DomainId.Equals(other.DomainId) && Flags.Equals(other.Flags) && DownstreamRules.EntriesEqual(other.DownstreamRules) && UpstreamRules.EntriesEqual(other.UpstreamRules) && MulticastLinks.EntriesEqual(other.MulticastLinks);
		}

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Wire layout: domain id (2 bytes), flags (1 byte), then for each list a one-byte count
		/// followed by its packed entries, in the order downstream, upstream, multicast. Unpack
		/// reads in exactly this order, so reordering any step breaks decoding.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
			writer.Write((byte)Flags);
			writer.Write((byte)DownstreamRulesCount);
			for (int i = 0; i < DownstreamRules.Count; ++i)
			{
				DownstreamRules[i].Pack(writer);
			}
			writer.Write((byte)UpstreamRulesCount);
			for (int i = 0; i < UpstreamRules.Count; ++i)
			{
				UpstreamRules[i].Pack(writer);
			}
			writer.Write((byte)MulticastLinksCount);
			for (int i = 0; i < MulticastLinks.Count; ++i)
			{
				MulticastLinks[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			DomainId = reader.ReadUInt16();
			// The raw byte is cast to the enum without checking it against the defined flags.
			Flags = (OltGlobalRulesFlags)reader.ReadByte();
			byte downstreamRulesCount = reader.ReadByte();
			// Clearing first means a reused response does not keep entries from an earlier unpack.
			// The loop then reads exactly the announced count; a count of 3 unpacks three
			// OltRuleEntry items from the stream in sequence.
			DownstreamRules.Clear();
			while (DownstreamRules.Count < downstreamRulesCount)
			{
				var newItem = new OltRuleEntry();

				newItem.Unpack(reader);

				DownstreamRules.Add(newItem);

			}
			byte upstreamRulesCount = reader.ReadByte();
			UpstreamRules.Clear();
			while (UpstreamRules.Count < upstreamRulesCount)
			{
				var newItem = new OltRuleEntry();

				newItem.Unpack(reader);

				UpstreamRules.Add(newItem);

			}
			// A mismatch in any earlier entry's size shifts the stream, so this count byte is only
			// correct if every rule entry consumed exactly its own bytes.
			byte multicastLinksCount = reader.ReadByte();
			MulticastLinks.Clear();
			while (MulticastLinks.Count < multicastLinksCount)
			{
				var newItem = new DomainRulesMulticastLink();

				newItem.Unpack(reader);

				MulticastLinks.Add(newItem);

			}
		}

		/// <summary>
		/// Fixed part is 2 + 1 + 1 + 1 + 1 = 6 bytes, counting the three count bytes. Each entry
		/// then adds its own length: with no entries the total is 6, and with two downstream
		/// entries of 8 bytes each it is 22.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;

			length += 2;	// DomainId
			length += 1;	// Flags
			length += 1;
			for (int i = 0; i < DownstreamRules.Count; ++i)
			{
				length += DownstreamRules[i].GetByteLength();
			}
			length += 1;
			for (int i = 0; i < UpstreamRules.Count; ++i)
			{
				length += UpstreamRules[i].GetByteLength();
			}
			length += 1;
			for (int i = 0; i < MulticastLinks.Count; ++i)
			{
				length += MulticastLinks[i].GetByteLength();
			}

			return length;
		}

		#endregion

		#region ICloneable Members

		public GetOltDomainRulesResponse Clone()
		{
			GetOltDomainRulesResponse clone = new GetOltDomainRulesResponse();

			clone.DomainId = this.DomainId;
			clone.Flags = this.Flags;
			// The setter still applies here, so it throws if a cloned list's bounds differ from
			// those the new object's constructor set.
			clone.DownstreamRules = this.DownstreamRules.Clone();
			clone.UpstreamRules = this.UpstreamRules.Clone();
			clone.MulticastLinks = this.MulticastLinks.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region ToCorrespondingRequest

		/// <summary>
		/// Carries every field across, and passes each list through Clone instead of assigning this
		/// response's list instance directly.
		/// </summary>
		public SetOltDomainRulesRequest ToSetRequest()
		{
			var request = new SetOltDomainRulesRequest();

			request.DomainId = this.DomainId;
			request.Flags = this.Flags;
			request.DownstreamRules = this.DownstreamRules.Clone();
			request.UpstreamRules = this.UpstreamRules.Clone();
			request.MulticastLinks = this.MulticastLinks.Clone();

			return request;
		}

		/// <summary>
		/// Builds the delete request the same way as ToSetRequest, with the same fields and cloned
		/// lists.
		/// </summary>
		public DeleteOltDomainRulesRequest ToDeleteRequest()
		{
			var request = new DeleteOltDomainRulesRequest();

			request.DomainId = this.DomainId;
			request.Flags = this.Flags;
			request.DownstreamRules = this.DownstreamRules.Clone();
			request.UpstreamRules = this.UpstreamRules.Clone();
			request.MulticastLinks = this.MulticastLinks.Clone();

			return request;
		}

		#endregion

	}
}
