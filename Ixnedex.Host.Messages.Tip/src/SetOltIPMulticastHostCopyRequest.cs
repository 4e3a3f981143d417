/*
 * Builds the request with message ID 349, which carries a domain id, seven OltIgmpFwdConPerDir
 * structures and a reserved byte. Pack, Unpack and GetByteLength all walk the same fixed order: a
 * 2-byte DomainId, then each structure from GenReport through RecvOther, then the reserved byte.
 * Send pairs the request with a fresh SetOltIPMulticastHostCopyResponse, passes both to
 * OltCommunication and wraps the outcome in SendResult. SendResult rejects a successful reply
 * whose DomainId differs from the request's. ToGetResponse copies the same values into a
 * GetOltIPMulticastHostCopyResponse.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// Messages with this header structure have the following functions for dealing with
	// sending and serializing the message:
	// * Pack() packs the message body into the outgoing message buffer.
	//   Unpack() parses the incoming message payload into this instance.
	// * Callers may use GetByteLength to determine the expected size of the payload of
	//   this message.
	// * Send may be used to send this message to an OLT and receive the response.

	public sealed class SetOltIPMulticastHostCopyRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<SetOltIPMulticastHostCopyRequest>
	{
		#region Fields
		/// <summary>
		/// DomainId is the only value the response echoes back, and SendResult compares the two.
		/// </summary>
		ushort domainId;
		OltIgmpFwdConPerDir genReport;
		OltIgmpFwdConPerDir genLeave;
		OltIgmpFwdConPerDir genQuery;
		OltIgmpFwdConPerDir recvReport;
		OltIgmpFwdConPerDir recvLeave;
		OltIgmpFwdConPerDir recvQuery;
		OltIgmpFwdConPerDir recvOther;
		byte reserved;
		#endregion

		/// <summary>
		/// Every structure starts as its own non-null instance. Unpack fills these instances in
		/// place, and Pack, Equals, Clone and GetByteLength call them without any null check.
		/// </summary>
		public SetOltIPMulticastHostCopyRequest()
		{
		    this.domainId = (ushort)0;
		    this.genReport = new OltIgmpFwdConPerDir();
		    this.genLeave = new OltIgmpFwdConPerDir();
		    this.genQuery = new OltIgmpFwdConPerDir();
		    this.recvReport = new OltIgmpFwdConPerDir();
		    this.recvLeave = new OltIgmpFwdConPerDir();
		    this.recvQuery = new OltIgmpFwdConPerDir();
		    this.recvOther = new OltIgmpFwdConPerDir();
		    this.reserved = (byte)0;
		}

		#region Properties
		public ushort DomainId
		{
		    get { return this.domainId; }
		    set
		    {
		        this.domainId = value;
		    }
		}

		public OltIgmpFwdConPerDir GenReport
		{
		    get { return this.genReport; }
		    set
		    {
		        // Rejecting null here and in the other structure setters keeps the non-null rule
		        // set up by the constructor.
		        if (value == null) throw new ArgumentNullException();
		        this.genReport = value;
		    }
		}

		public OltIgmpFwdConPerDir GenLeave
		{
		    get { return this.genLeave; }
		    set
		    {
		        if (value == null) throw new ArgumentNullException();
		        this.genLeave = value;
		    }
		}

		public OltIgmpFwdConPerDir GenQuery
		{
		    get { return this.genQuery; }
		    set
		    {
		        if (value == null) throw new ArgumentNullException();
		        this.genQuery = value;
		    }
		}

		public OltIgmpFwdConPerDir RecvReport
		{
		    get { return this.recvReport; }
		    set
		    {
		        if (value == null) throw new ArgumentNullException();
		        this.recvReport = value;
		    }
		}

		public OltIgmpFwdConPerDir RecvLeave
		{
		    get { return this.recvLeave; }
		    set
		    {
		        if (value == null) throw new ArgumentNullException();
		        this.recvLeave = value;
		    }
		}

		public OltIgmpFwdConPerDir RecvQuery
		{
		    get { return this.recvQuery; }
		    set
		    {
		        if (value == null) throw new ArgumentNullException();
		        this.recvQuery = value;
		    }
		}

		public OltIgmpFwdConPerDir RecvOther
		{
		    get { return this.recvOther; }
		    set
		    {
		        if (value == null) throw new ArgumentNullException();
		        this.recvOther = value;
		    }
		}

		public byte Reserved
		{
		    get { return this.reserved; }
		    set { this.reserved = value; }
		}

		/// <summary>
		/// The response class returns the same ID 349.
		/// </summary>
		ushort IMessagePart.MessageID
		{
		    get { return 349; }
		}
		#endregion

		/// <summary>
		/// The three overloads differ only in the timeout they pass on. Each supplies a new empty
		/// response object for the reply.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastHostCopyResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastHostCopyResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastHostCopyResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// The check runs only when IsSuccess is true, so a failed send is returned without it.
			/// For example, a request with DomainId 5 and a reply with DomainId 7 throws
			/// IDFieldMismatchException with "DomainId value was 5, is now 7".
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					if (!this.Request.DomainId.Equals(this.Response.DomainId)) throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
				}
			}

			/// <summary>
			/// These hide the base properties and cast the base values to this message's own
			/// request and response types.
			/// </summary>
			public new SetOltIPMulticastHostCopyRequest Request { get { return (SetOltIPMulticastHostCopyRequest)base.Request; } }
			public new SetOltIPMulticastHostCopyResponse Response { get { return (SetOltIPMulticastHostCopyResponse)base.Response; } }
		}

		#region Packing
		/// <summary>
		/// Equality is by value: each structure is compared with its own Equals, in the same order
		/// it is packed. A null argument gives false.
		/// </summary>
		public bool Equals(SetOltIPMulticastHostCopyRequest other)
		{
			if (other == null) return false;
			return this.DomainId.Equals(other.DomainId) && this.GenReport.Equals(other.GenReport) && this.GenLeave.Equals(other.GenLeave) && this.GenQuery.Equals(other.GenQuery) && this.RecvReport.Equals(other.RecvReport) && this.RecvLeave.Equals(other.RecvLeave) && this.RecvQuery.Equals(other.RecvQuery) && this.RecvOther.Equals(other.RecvOther) && this.Reserved.Equals(other.Reserved);
		}

		/// <summary>
		/// This order and these sizes make up the wire layout. Unpack and GetByteLength must change
		/// in step with any edit here.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DomainId);
			this.GenReport.Pack(writer);
			this.GenLeave.Pack(writer);
			this.GenQuery.Pack(writer);
			this.RecvReport.Pack(writer);
			this.RecvLeave.Pack(writer);
			this.RecvQuery.Pack(writer);
			this.RecvOther.Pack(writer);
			writer.Write(this.Reserved);
		}

		/// <summary>
		/// The structures read their bytes into the instances that already exist, so no new objects
		/// are made. A short stream fails part-way through and leaves the earlier fields already
		/// overwritten.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
		    this.DomainId = reader.ReadUInt16();
		    this.GenReport.Unpack(reader);
		    this.GenLeave.Unpack(reader);
		    this.GenQuery.Unpack(reader);
		    this.RecvReport.Unpack(reader);
		    this.RecvLeave.Unpack(reader);
		    this.RecvQuery.Unpack(reader);
		    this.RecvOther.Unpack(reader);
		    this.Reserved = reader.ReadByte();
		}

		/// <summary>
		/// The length is 2 bytes for DomainId, plus each structure's own length, plus 1 for
		/// Reserved. For example, if every structure reported 4 bytes, the total would be 2 + 7×4 +
		/// 1 = 31.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			length += this.GenReport.GetByteLength();
			length += this.GenLeave.GetByteLength();
			length += this.GenQuery.GetByteLength();
			length += this.RecvReport.GetByteLength();
			length += this.RecvLeave.GetByteLength();
			length += this.RecvQuery.GetByteLength();
			length += this.RecvOther.GetByteLength();
			length++;
			return length;
		}

		/// <summary>
		/// Each structure is cloned, so changing the copy never touches this instance.
		/// </summary>
		public SetOltIPMulticastHostCopyRequest Clone()
		{
			SetOltIPMulticastHostCopyRequest clone = new SetOltIPMulticastHostCopyRequest();
			clone.DomainId = this.DomainId;
			clone.GenReport = this.GenReport.Clone();
			clone.GenLeave = this.GenLeave.Clone();
			clone.GenQuery = this.GenQuery.Clone();
			clone.RecvReport = this.RecvReport.Clone();
			clone.RecvLeave = this.RecvLeave.Clone();
			clone.RecvQuery = this.RecvQuery.Clone();
			clone.RecvOther = this.RecvOther.Clone();
			clone.Reserved = this.Reserved;
			return clone;
		}

		/// <summary>
		/// The ICloneable form returns the same deep copy, typed as object.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		/// <summary>
		/// The structures are cloned so the Get response shares no instances with this request.
		/// </summary>
		public GetOltIPMulticastHostCopyResponse ToGetResponse() {
			return new GetOltIPMulticastHostCopyResponse {
				DomainId = this.DomainId,
				GenReport = this.GenReport.Clone(),
				GenLeave = this.GenLeave.Clone(),
				GenQuery = this.GenQuery.Clone(),
				RecvReport = this.RecvReport.Clone(),
				RecvLeave = this.RecvLeave.Clone(),
				RecvQuery = this.RecvQuery.Clone(),
				RecvOther = this.RecvOther.Clone(),
				Reserved = this.Reserved
			};
		}
	}
}
