/*
 * Builds the request for message 48, whose only content is Port, and sends it over an
 * OltCommunication connection. Each TrySend overload creates an empty response object, hands both
 * to olt.Send with or without a timeout, and wraps the outcome in the nested SendResult. Each Send
 * overload calls the matching TrySend and then ThrowErrorExceptions, so failures surface as
 * exceptions instead of a result to inspect. Packing, byte length and equality defer entirely to
 * the base class, because this class adds no fields.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;



namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuBridgingModeRequest : GetOnuBridgingModeRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuBridgingModeRequest>
	{
		public GetOnuBridgingModeRequest()
			:base()
		{
		}

		public GetOnuBridgingModeRequest(PortLabel port)
			:this()
		{
			Port = port;
		}

		#region Base call overrides

		/// <summary>
		/// Explicit interface member, so ID 48 is visible only through IMessagePart. It matches the
		/// ID given in the descriptor and on the response.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 48; } }

		#endregion
		#region Send extensions
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			GetOnuBridgingModeResponse response = new GetOnuBridgingModeResponse();
			return new SendResult(olt.Send(this, response));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult ret = TrySend(olt);
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			GetOnuBridgingModeResponse response = new GetOnuBridgingModeResponse();
			return new SendResult(olt.Send(this, response, timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			GetOnuBridgingModeResponse response = new GetOnuBridgingModeResponse();
			return new SendResult(olt.Send(this, response, timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}

		#endregion
		#region SendResult
		/// <summary>
		/// Result of communication to a device.  Contains one attempted request with zero or more responses.  Successful means there is a response.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Constructs based on an existing send result.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// On success, checks that the response's Port equals the request's, so even
				// TrySend throws IDFieldMismatchException when the answer names a different port.
				// When the send did not succeed, no check runs.
				if (IsSuccess)
				if (!Request.Port.Equals(Response.Port))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
			}

			/// <summary>
			/// Returns the request that created this response.
			/// </summary>
			public new GetOnuBridgingModeRequest Request { get { return (GetOnuBridgingModeRequest)base.Request; } }
			/// <summary>
			/// Returns the response.
			/// </summary>
			public new GetOnuBridgingModeResponse Response { get { return (GetOnuBridgingModeResponse)base.Response; } }
		}
		#endregion
		#region Equality
		public bool Equals(GetOnuBridgingModeRequest other)
		{
			// check for ID matching, and instance not null
			if ((other as object) == null)
				return false;
			// Null gives false; otherwise the comparison runs on the base type, which holds Port.
			return base.Equals(other as GetOnuBridgingModeRequestBase);
		}

		#endregion
		#region Packing

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		#endregion
		#region ByteLength
		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}
		#endregion

		public GetOnuBridgingModeRequest Clone()
		{
			GetOnuBridgingModeRequest ret = new GetOnuBridgingModeRequest();
			// Port goes through PortLabel.Clone rather than plain assignment.
			ret.Port = Port.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public SetOnuBridgingModeResponse ToSetResponse()
		{
			// Used by the descriptor's request converter to produce a Set response with ID 49 for
			// the same port.
			SetOnuBridgingModeResponse ret = new SetOnuBridgingModeResponse();
			ret.Port = Port.Clone();
			return ret;
		}
	}
}
