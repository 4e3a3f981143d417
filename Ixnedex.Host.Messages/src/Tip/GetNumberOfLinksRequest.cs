using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Get request for the number of links; its only field is the port, which is inherited from the
	/// base.
	/// </summary>
	public class GetNumberOfLinksRequest : GetNumberOfLinksRequestBase, IMessageRequest, ICloneable, IEquatable<GetNumberOfLinksRequest> {
		/// <summary>
		/// Constructor
		/// </summary>
		public GetNumberOfLinksRequest() : base() { }

		/// <summary>
		/// Convenience constructor
		/// </summary>
		public GetNumberOfLinksRequest(PortLabel port) : this() {
			Port = port;
		}

		#region IMessagePart
		/// <summary>
		/// The request and the response share this ID; the Set pair in the descriptor uses 369.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 368; } }
		#endregion


		#region SendRequest
		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <returns>Result of send</returns>
		public SendResult TrySend(OltCommunication olt) {
			// The fresh response object is the one the connection fills in; SendResult then checks
			// that it matches this request.
			return new SendResult(olt.Send(this, new GetNumberOfLinksResponse()));
		}

		/// <summary>
		/// Send the request, using the olt connection supplied. Blocks until a response is received or a timeout occurs, throwing an exception on error.
		/// </summary>
		/// <param name="olt">OLT communications object to send this using</param>
		/// <returns>Result of send, guaranteed to be in a successful state</returns>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public SendResult Send(OltCommunication olt) {
			// The Send overloads differ from TrySend only by turning a failed result into an
			// exception.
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
			// Same as the untimed overload, but the caller's TimeSpan replaces the connection's
			// default wait.
			return new SendResult(olt.Send(this, new GetNumberOfLinksResponse(), timeout));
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
			// The timeout is given in milliseconds.
			return new SendResult(olt.Send(this, new GetNumberOfLinksResponse(), timeoutMs));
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
		public bool Equals(GetNumberOfLinksRequest other) {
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
		public GetNumberOfLinksRequest Clone() {
			GetNumberOfLinksRequest _clone = new GetNumberOfLinksRequest();
			// The port is cloned so that changing the copy leaves this request untouched.
			_clone.Port = Port.Clone();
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
		public SetNumberOfLinksResponse ToSetResponse() {
			// A get request holds only the ID field, so the set response built from it carries
			// just the port.
			SetNumberOfLinksResponse _clone = new SetNumberOfLinksResponse();
			_clone.Port = Port.Clone();
			return _clone;
		}
		#endregion ToSetResponse

		/// <summary>
		/// Holds the result of a call to Send/TrySend
		/// </summary>
		/// <remarks>This class is just a warpper around OltCommunicationLib.SendMessageResponse that's typed to the appropriate
		/// request and response messages.</remarks>
		public class SendResult : SendMessageResponse {
			/// <summary>
			/// The constructor throws IDFieldMismatchException on a success whose reply names a
			/// different port, so the caller never receives a result for the wrong port.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {
				if (IsSuccess) {
					if (!Request.Port.Equals(Response.Port))
						throw new IDFieldMismatchException(
							String.Format("ID field mismatch! Port value was {0}, is now {1}",
							    Request.Port, Response.Port)
						);
				}
			}

			new public GetNumberOfLinksRequest Request {
				// This cast relies on TrySend always pairing this request type with
				// GetNumberOfLinksResponse.
				get { return (GetNumberOfLinksRequest)base.Request; }
			}

			new public GetNumberOfLinksResponse Response {
				get { return (GetNumberOfLinksResponse)base.Response; }
			}
		}
	}
}
