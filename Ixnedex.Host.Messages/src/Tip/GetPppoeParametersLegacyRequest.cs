namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.ComponentModel.Design;
	using System.Diagnostics.CodeAnalysis;
	using Utilities;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// Get PPPoE Parameters (Legacy) Request
	/// </summary>
	public class GetPppoeParametersLegacyRequest : GetPppoeParametersLegacyRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, IEquatable<GetPppoeParametersLegacyRequest>

	{
		public const ushort MessageID = 254;
		/// <summary>
		/// Constructor
		/// </summary>
		public GetPppoeParametersLegacyRequest()
			: base()
		{
		}

		/// <summary>
		/// The message ID reported to and used by Ixnedex Host/OAM applications.
		/// Corresponds to the "msgtype" portion of the PDU.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return MessageID;
			}
		}

		/// <summary>
		/// Attempt to send the message using the default timeout.
		/// Returns the result of the send, including the response on success.
		/// This method never throws exceptions.
		/// </summary>
		public new SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// Failures are carried in the returned result instead of being thrown; the empty
			// response object passed here is filled in by the send.
			return new SendResult(olt.Send(this, new GetPppoeParametersLegacyResponse()));
		}

		/// <summary>
		/// Send the message using the default timeout.
		/// Returns the result of the send, including the response on success.
		/// This method throws exceptions.
		/// </summary>
		public new SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Same as TrySend, except that errors recorded in the result are raised here as
			// exceptions.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempt to send the message using the specified timeout.
		/// Returns the result of the send, including the response on success.
		/// This method never throws exceptions.
		/// </summary>
		public new SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			// The TimeSpan timeout replaces the default timeout for this send only.
			return new SendResult(olt.Send(this, new GetPppoeParametersLegacyResponse(), timeout));
		}

		/// <summary>
		/// Send the message using the specified timeout.
		/// Returns the result of the send, including the response on success.
		/// This method throws exceptions.
		/// </summary>
		public new SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempt to send the message using the specified timeout
		/// specified in milliseconds.
		/// Returns the result of the send, including the response on success.
		/// This method never throws exceptions.
		/// </summary>
		public new SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// The timeout is in milliseconds, for example 5000 for five seconds.
			return new SendResult(olt.Send(this, new GetPppoeParametersLegacyResponse(), timeoutMs));
		}

		/// <summary>
		/// Send the message using the specified timeout
		/// specified in milliseconds.
		/// Returns the result of the send, including the response on success.
		/// This method throws exceptions.
		/// </summary>
		public new SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Represents the result(s) of sending the request and receiving the expected response(s). 
		/// </summary>
		public new class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
			}

			/// <summary>
			/// CastsRequest to derived type
			/// </summary>
			public new GetPppoeParametersLegacyRequest Request
			{
				get
				{
					// Safe only because every TrySend overload builds the result from a send of
					// this request type.
					return (GetPppoeParametersLegacyRequest)base.Request;
				}
			}

			/// <summary>
			/// CastsResponse to derived type
			/// </summary>
			public new GetPppoeParametersLegacyResponse Response
			{
				get
				{
					// The cast matches the GetPppoeParametersLegacyResponse passed to olt.Send. On
					// failure the base response may be unfilled, so check success before reading
					// it.
					return (GetPppoeParametersLegacyResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// Used for IEquatable
		/// </summary>
		public bool Equals(GetPppoeParametersLegacyRequest other)
		{
			if(other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		/// <summary>
		/// Pack
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Return the maximum byte length this message may have.
		/// </summary>
		public override int GetByteLength()
		{
			int totalLength = base.GetByteLength();

			return totalLength;
		}

		/// <summary>
		/// Clone
		/// </summary>
		public GetPppoeParametersLegacyRequest Clone()
		{
			// The request has no fields of its own, so a new instance is a full copy.
			GetPppoeParametersLegacyRequest other = new GetPppoeParametersLegacyRequest();

			return other;
		}

		/// <summary>
		/// Clone
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts this message to a Set message with the same field values.
		/// </summary>
		public SetPppoeParametersLegacyResponse ToSetResponse()
		{
			// The request has no fields to copy, so the Set response comes out empty.
			SetPppoeParametersLegacyResponse message = new SetPppoeParametersLegacyResponse();
			return message;
		}
	}
}
