using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Get request for a link's encryption mode, addressed by the link's MAC address.
	/// </summary>
	public class GetLinkEncryptionModeRequest : GetLinkEncryptionModeRequestBase, IMessageRequest, ICloneable, IEquatable<GetLinkEncryptionModeRequest> {
		/// <summary>
		/// Constructor
		/// </summary>
		public GetLinkEncryptionModeRequest() : base() { }

		/// <summary>
		/// Convenience constructor
		/// </summary>
		public GetLinkEncryptionModeRequest(MacAddress targetLink) : this() {
			TargetLink = targetLink;
		}

		#region IMessagePart
		/// <summary>
		/// The request and the response share this message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 139; } }
		#endregion


		#region SendRequest
		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <returns>Result of send</returns>
		public SendResult TrySend(OltCommunication olt) {
			// The fresh response is filled in by the connection, and SendResult then checks its
			// TargetLink.
			return new SendResult(olt.Send(this, new GetLinkEncryptionModeResponse()));
		}

		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs, throwing an exception on error.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <returns>Result of send, guaranteed to be in a successful state</returns>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public SendResult Send(OltCommunication olt) {
			// This turns a timeout or an OLT failure into an exception instead of returning a
			// failed result.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <param name="timeout">Amount of time to wait for response to request</param>
		/// <returns>Result of send</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			// This overload waits for the caller's TimeSpan.
			return new SendResult(olt.Send(this, new GetLinkEncryptionModeResponse(), timeout));
		}

		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs, throwing an exception on error.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <param name="timeout">Amount of time to wait for response to request</param>
		/// <returns>Result of send, guaranteed to be in a successful state</returns>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		
		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <param name="timeoutMs">Amount of time (in millisecords) to wait for response to request</param>
		/// <returns>Result of send</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			// This overload waits for a timeout given in milliseconds.
			return new SendResult(olt.Send(this, new GetLinkEncryptionModeResponse(), timeoutMs));
		}

		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs, throwing an exception on error.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <param name="timeoutMs">Amount of time (in millisecords) to wait for response to request</param>
		/// <returns>Result of send, guaranteed to be in a successful state</returns>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion SendRequest

		#region Equals
		/// <summary>
		/// Determine if this is equivalent to another message part
		/// </summary>
		/// <param name="other">Message Part to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(GetLinkEncryptionModeRequest other) {
			if (other == null) return false;
			if (!base.Equals(other)) return false;
			return true;
		}
		#endregion Equals

		#region Pack/Unpack
		/// <summary>
		/// Pack as raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to pack raw bytes into</param>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack from raw bytes
		/// </summary>
		/// <param name="reader">BinaryReader to extract raw bytes from</param>
		/// <exception cref="MessageUnpackException">Failed to unpack raw bytes into this</exception>
		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}
		#endregion Pack/Unpack

		#region GetByteLength
		/// <summary>
		/// Get the length in bytes
		/// </summary>
		/// <returns>Length in bytes</returns>
		public override int GetByteLength() {
			int byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion GetByteLength

		#region Clone
		/// <summary>
		/// Create a clone of this
		/// </summary>
		/// <returns>Clone of this</returns>
		public GetLinkEncryptionModeRequest Clone() {
			GetLinkEncryptionModeRequest _clone = new GetLinkEncryptionModeRequest();
			// The MAC is cloned so the copy can be changed without touching this request.
			_clone.TargetLink = TargetLink.Clone();
			return _clone;
		}

		object ICloneable.Clone() {
			return Clone();
		}
		#endregion Clone

		#region ToSetResponse
		/// <summary>
		/// Create a set response that is populated with '_Ack' values
		/// </summary>
		/// <returns>Clone of this, with '_Ack' values</returns>
		public SetLinkEncryptionModeResponse ToSetResponse() {
			// Only the ID field carries across, because a get request has no mode or timeout.
			SetLinkEncryptionModeResponse _clone = new SetLinkEncryptionModeResponse();
			_clone.TargetLink = TargetLink.Clone();
			return _clone;
		}
		#endregion ToSetResponse

		/// <summary>
		/// Holds the result of a call to Send/TrySend
		/// </summary>
		/// <remarks>This class is just a warpper around OltCommunicationLib.SendMessageResponse that's typed to the appropriate
		/// request and response messages.</remarks>
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				if (IsSuccess) {
					// The constructor throws on a success whose reply names a different link, so a
					// stray reply is never handed back.
					if (!Request.TargetLink.Equals(Response.TargetLink))
						throw new IDFieldMismatchException(
							String.Format("ID field mismatch! TargetLink value was {0}, is now {1}",
							    Request.TargetLink, Response.TargetLink)
						);
				}
			}

			new public GetLinkEncryptionModeRequest Request {
				// The cast holds because TrySend always pairs this request with a
				// GetLinkEncryptionModeResponse.
				get { return (GetLinkEncryptionModeRequest)base.Request; }
			}

			new public GetLinkEncryptionModeResponse Response {
				get { return (GetLinkEncryptionModeResponse)base.Response; }
			}
		}
	}
}
