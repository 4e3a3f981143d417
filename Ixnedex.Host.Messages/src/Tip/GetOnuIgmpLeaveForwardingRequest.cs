/*
 * Request for message 536: it carries only the target Onu and sends it over an OltCommunication
 * connection. The reply is wrapped in a SendResult that checks the response echoes the same Onu.
 * Packing and equality come from the base class. This class adds sending, cloning and conversion
 * to a Set response.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuIgmpLeaveForwardingRequest : GetOnuIgmpLeaveForwardingRequestBase, IMessageRequest, IEquatable<GetOnuIgmpLeaveForwardingRequest>
	{
		public GetOnuIgmpLeaveForwardingRequest() {}
		public GetOnuIgmpLeaveForwardingRequest(MacAddress onu)
			: this()
		{
			Onu = onu;
		}

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 536;  }
		}
		#endregion

		#region Sender
		/// <summary>
		/// Each overload passes a new empty GetOnuIgmpLeaveForwardingResponse to match the typed
		/// Response cast below. The Send variants then call ThrowErrorExceptions, while the TrySend
		/// variants leave errors in the result.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse()));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse(), timeout));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse(), timeoutMs));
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
			/// If a successful exchange returns a response Onu that differs from the request's, the
			/// constructor throws IDFieldMismatchException before ThrowErrorExceptions is reached,
			/// so TrySend throws too.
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

			public new GetOnuIgmpLeaveForwardingRequest Request
			{
				get { return (GetOnuIgmpLeaveForwardingRequest)base.Request; }
			}
			public new GetOnuIgmpLeaveForwardingResponse Response
			{
				get { return (GetOnuIgmpLeaveForwardingResponse)base.Response; }
			}
		}
		#endregion Sender

		/// <summary>
		/// Equality depends only on the base's Onu comparison.
		/// </summary>
		public bool Equals(GetOnuIgmpLeaveForwardingRequest other)
		{
			if (other == null) { return false; }

			bool equal = true;

			equal &= base.Equals(other);

			return equal;
		}

		/// <summary>
		/// Packing, unpacking and length are the base's unchanged, since this class adds no fields.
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

		public GetOnuIgmpLeaveForwardingRequest Clone()
		{
			GetOnuIgmpLeaveForwardingRequest clone = new GetOnuIgmpLeaveForwardingRequest();

			clone.Onu = Onu.Clone();

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// The Set response gets a clone of Onu and nothing else, so any other fields it has stay
		/// at their defaults.
		/// </summary>
		public SetOnuIgmpLeaveForwardingResponse ToSetResponse()
		{
			SetOnuIgmpLeaveForwardingResponse result = new SetOnuIgmpLeaveForwardingResponse();
			result.Onu = Onu.Clone();
			return result;
		}
	}
}
