/*
 * Request side of message 0x005B, carrying only the Onu address it inherits. Each TrySend overload
 * gives OltCommunication.Send this request and a new empty response, with the default, TimeSpan or
 * millisecond timeout, and wraps the outcome in SendResult. Each Send overload does the same and
 * then calls ThrowErrorExceptions, so failures come back as exceptions instead of a status.
 * Packing, unpacking and length all defer to the base, since the request adds no fields.
 */
#region

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuGpioModeRequest : GetOnuGpioModeRequestBase, IMessageRequest, IEquatable<GetOnuGpioModeRequest>
	{
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// A successful result whose response Onu differs from the request Onu throws
			/// IDFieldMismatchException, so any successful SendResult built here carries matching
			/// IDs.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess && !Request.Onu.Equals(Response.Onu))
				{
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}
			}

			public new GetOnuGpioModeRequest Request
			{
				get
				{
					return (GetOnuGpioModeRequest)base.Request;
				}
			}

			public new GetOnuGpioModeResponse Response
			{
				get
				{
					return (GetOnuGpioModeResponse)base.Response;
				}
			}
		}

		public GetOnuGpioModeRequest(): base()
		{
		}

		public GetOnuGpioModeRequest(MacAddress onu) : this()
		{
			Onu = onu;
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x005B;
			}
		}

		public GetOnuGpioModeRequest.SendResult TrySend(OltCommunication olt)
		{
			// The new empty response is created for each call, so separate sends never share a
			// response object.
			return new GetOnuGpioModeRequest.SendResult(olt.Send(this, new GetOnuGpioModeResponse()));
		}

		public GetOnuGpioModeRequest.SendResult Send(OltCommunication olt)
		{
			GetOnuGpioModeRequest.SendResult ret = TrySend(olt);

			// This is the only difference from TrySend: error results are turned into exceptions
			// before the result is returned.
			ret.ThrowErrorExceptions();
			return ret;
		}

		public GetOnuGpioModeRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new GetOnuGpioModeRequest.SendResult(olt.Send(this, new GetOnuGpioModeResponse(), timeout));
		}

		public GetOnuGpioModeRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetOnuGpioModeRequest.SendResult ret = TrySend(olt, timeout);

			ret.ThrowErrorExceptions();
			return ret;
		}

		public GetOnuGpioModeRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new GetOnuGpioModeRequest.SendResult(olt.Send(this, new GetOnuGpioModeResponse(), timeoutMs));
		}

		public GetOnuGpioModeRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			GetOnuGpioModeRequest.SendResult ret = TrySend(olt, timeoutMs);

			ret.ThrowErrorExceptions();
			return ret;
		}

	    public bool Equals(GetOnuGpioModeRequest other)
	    {
	        if (other == null)
	        {
	            return false;
	        }

	        return base.Equals(other);
	    }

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
			int ret = base.GetByteLength();
			return ret;
		}
		public GetOnuGpioModeRequest Clone()
		{
			GetOnuGpioModeRequest ret = new GetOnuGpioModeRequest();
			// The Onu comes from MacAddress.Clone, not the same reference, so the copy's address
			// is a separate object from this one's.
			ret.Onu = Onu.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Used by the descriptor's request converter; only Onu is carried over, since the Get
		/// request has no other field.
		/// </summary>
		public SetOnuGpioModeResponse ToSetResponse()
		{
			SetOnuGpioModeResponse ret = new SetOnuGpioModeResponse();
			ret.Onu = Onu.Clone();
			return ret;
		}
	}
}
