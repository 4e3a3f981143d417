/*
 * Request side of message 429: it carries only the target Onu and sends it over an
 * OltCommunication connection, returning a SendResult typed to this request and its response. Wire
 * format, equality and Onu storage come from the base class. This class adds sending, cloning and
 * conversion to an Add response.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuIPMulticastDomainsRequest : GetOnuIPMulticastDomainsRequestBase, IMessageRequest, IEquatable<GetOnuIPMulticastDomainsRequest>
	{
		public const ushort MESSAGE_ID = 429;
		public GetOnuIPMulticastDomainsRequest() {}
		public GetOnuIPMulticastDomainsRequest(MacAddress onu)
			: this()
		{
			Onu = onu;
		}

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 429;  }
		}
		#endregion

		#region Sender
		/// <summary>
		/// Hands olt.Send this request and a new empty response of the expected type, and the
		/// SendResult constructor then checks the ID field. TrySend leaves failures in the result,
		/// while Send also calls ThrowErrorExceptions on it.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuIPMulticastDomainsResponse()));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuIPMulticastDomainsResponse(), timeout));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuIPMulticastDomainsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// On success the response's Onu must equal the request's. If it does not, the
			/// constructor throws IDFieldMismatchException, so even TrySend can throw in this case.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
					if (!Request.Onu.Equals(Response.Onu))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
					}
				}
			}

			/// <summary>
			/// Narrows the base property's type. Results from TrySend here are built from this
			/// request and a GetOnuIPMulticastDomainsResponse.
			/// </summary>
			public new GetOnuIPMulticastDomainsRequest Request
			{
				get { return (GetOnuIPMulticastDomainsRequest)base.Request; }
			}
			public new GetOnuIPMulticastDomainsResponse Response
			{
				get { return (GetOnuIPMulticastDomainsResponse)base.Response; }
			}
		}
		#endregion Sender

		public bool Equals(GetOnuIPMulticastDomainsRequest other)
		{
			if (other == null) { return false; }

			bool equal = true;

			equal &= base.Equals(other);

			return equal;
		}

		/// <summary>
		/// This class adds no fields beyond the base, so its packed form and length are exactly the
		/// base's.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}

		public GetOnuIPMulticastDomainsRequest Clone()
		{
			GetOnuIPMulticastDomainsRequest clone = new GetOnuIPMulticastDomainsRequest();

			clone.Onu = Onu.Clone();

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// Copies only Onu, because this request has no domain list to pass on.
		/// </summary>
		public AddOnuIPMulticastDomainsResponse ToAddResponse()
		{
			AddOnuIPMulticastDomainsResponse result = new AddOnuIPMulticastDomainsResponse();
			result.Onu = Onu.Clone();
			return result;
		}
	}
}
