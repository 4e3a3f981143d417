/*
 * Defines the delete request for a static bridging entry: message ID 38, laid out as Link then
 * TargetMac by the add request base. TrySend sends it with a new
 * DeleteOltStaticBridgingEntryResponse through OltCommunication and wraps the outcome in
 * SendResult. The SendResult constructor checks that a successful reply carries the same Link.
 * Send adds a ThrowErrorExceptions call on that result. Clone and ToAddRequest copy clones of both
 * addresses, and ToAddRequest is what the descriptor's converter calls.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using MacAddress = Utilities.MacAddress;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteOltStaticBridgingEntryRequest : AddOltStaticBridgingEntryRequestBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<DeleteOltStaticBridgingEntryRequest>
	{
		#region Constructors and Copy constructors

		public DeleteOltStaticBridgingEntryRequest() : base()
		{
		}

		public DeleteOltStaticBridgingEntryRequest(MacAddress link, MacAddress targetMac) : this()
		{
			// this() has already created default addresses, so these setters compare against real
			// values and reject null.
			this.Link = link;
			this.TargetMac = targetMac;
		}

		#endregion
		#region Properties

		//
		// Message ID
		//
		ushort IMessagePart.MessageID
		{
			get
			{
				// Matches the ID given to DeleteOltStaticBridgingEntryDescriptor and to the delete
				// response.
				return 38;
			}
		}

		#endregion
		#region Methods And Results

		public SendResult TrySend(OltCommunication olt)
		{
			// A new response object is passed on every call, so nothing is reused between sends.
			return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			// Differs from TrySend only by calling ThrowErrorExceptions on the result before
			// returning it.
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// A successful reply must echo the request's Link. A mismatch throws
				// IDFieldMismatchException from the constructor, so no result object reaches the
				// caller.
				if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
				}
			}

			public new DeleteOltStaticBridgingEntryRequest Request
			{
				get
				{
					// The cast relies on every SendResult here being built from this request type.
					return (DeleteOltStaticBridgingEntryRequest)base.Request;
				}
			}

			public new DeleteOltStaticBridgingEntryResponse Response
			{
				get
				{
					return (DeleteOltStaticBridgingEntryResponse)base.Response;
				}
			}
		}

		#endregion
		#region clone

		public new DeleteOltStaticBridgingEntryRequest Clone()
		{
			// Clones both addresses, so the copy shares no MacAddress instance with this request.
			DeleteOltStaticBridgingEntryRequest clone = new DeleteOltStaticBridgingEntryRequest();

			clone.Link = this.Link.Clone();
			clone.TargetMac = this.TargetMac.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region equals

		public bool Equals(DeleteOltStaticBridgingEntryRequest other)
		{
			if (other == null)
				return false;

			// A null other yields false; otherwise the base compares Link and TargetMac.
			return base.Equals(other);
		}

		#endregion
		#region Overrides

		public override void Pack(BinaryWriter writer)
		{
			// Adds nothing, so the wire form is the 12-byte layout of the base.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int len = base.GetByteLength();

			return len;
		}

		#endregion


		public AddOltStaticBridgingEntryRequest ToAddRequest()
		{
			// Gives the same two addresses, cloned, under the add request type; used by the
			// descriptor's request converter.
			AddOltStaticBridgingEntryRequest request = new AddOltStaticBridgingEntryRequest();

			request.Link = this.Link.Clone();
			request.TargetMac = this.TargetMac.Clone();

			return request;
		}
	}

}
