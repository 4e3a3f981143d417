namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;
	using OltCommunicationLib;

	/// <summary>
	/// DeleteTelbezoMulticastGroupsNI Request.
	/// </summary>
	public class DeleteTelbezoMulticastGroupsNIRequest : AddTelbezoMulticastGroupsNIRequestBase, IMessageRequest, ICloneable, IEquatable<DeleteTelbezoMulticastGroupsNIRequest> {
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIRequest()
			{
			}

		/// <summary>
		/// Fully Initialized Constructor.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIRequest(MacAddress targetOnu, TelbezoMulticastGroupListBase groups)
			: this() {
			this.TargetOnu = targetOnu;
			this.Groups = groups;
			}

		/// <summary>
		/// Message 325 is the delete form; the add form it converts to is 324.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 325;
			}
		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <returns>The result of the send attempt.</returns>
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsNIResponse()));

		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <returns>The result of the send attempt.</returns>
		/// <exception cref="IxnedexCommunicationExceptionBase">Thrown if an error is experienced during the process of sending, retrieving or unpacking the response message response.</exception>
		public SendResult Send(OltCommunication olt) {
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;

		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <param name="timeout">A System.TimeSpan structure representing the ammount of time to wait for a response.</param>
		/// <returns>The result of the send attempt.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsNIResponse(), timeout));

		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <param name="timeout">A System.TimeSpan structure representing the ammount of time to wait for a response.</param>
		/// <returns>The result of the send attempt.</returns>
		/// <exception cref="IxnedexCommunicationExceptionBase">Thrown if an error is experienced during the process of sending, retrieving or unpacking the response message response.</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;

		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <param name="timeoutMs">A time in milliseconds to wait for a response.</param>
		/// <returns>The result of the send attempt.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsNIResponse(), timeoutMs));

		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <param name="timeoutMs">A time in milliseconds to wait for a response.</param>
		/// <returns>The result of the send attempt.</returns>
		/// <exception cref="IxnedexCommunicationExceptionBase">Thrown if an error is experienced during the process of sending, retrieving or unpacking the response message response.</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;

		}

		/// <summary>
		/// Result of sending a DeleteTelbezoMulticastGroupsNIRequest, with generics applied for easier usability.
		/// </summary>
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result)
				: base(result) {
				if (IsSuccess) {
					// A successful reply must echo the same TargetOnu, or building the result
					// throws IDFieldMismatchException.
					if (!this.Request.TargetOnu.Equals(this.Response.TargetOnu)) {
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
					}
				}
			}

			/// <summary>
			/// The request that was sent.
			/// </summary>
			public new DeleteTelbezoMulticastGroupsNIRequest Request {
				get {
					return (DeleteTelbezoMulticastGroupsNIRequest)base.Request;
				}
			}

			/// <summary>
			/// The response received after sending the request.
			/// </summary>
			public new DeleteTelbezoMulticastGroupsNIResponse Response {
				get {
					return (DeleteTelbezoMulticastGroupsNIResponse)base.Response;
				}
			}

			}

		#region IEquatable<DeleteTelbezoMulticastGroupsNIRequest> Members

		/// <summary>
		/// Tests an object for equality with this DeleteTelbezoMulticastGroupsNIRequest.
		/// </summary>
		public bool Equals(DeleteTelbezoMulticastGroupsNIRequest other) {
			if (other == null) {
				return false;
			}
			return base.Equals(other);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this DeleteTelbezoMulticastGroupsNIRequest into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks this DeleteTelbezoMulticastGroupsNIRequest from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			// All fields live in the base, so packing and length are taken from it unchanged.
			base.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the length of the byte stream length of this DeleteTelbezoMulticastGroupsNIRequest, in bytes.
		/// </summary>
		/// <returns>The byte length of this DeleteTelbezoMulticastGroupsNIRequest.</returns>
		public override int GetByteLength() {
			int lengthInBytes = base.GetByteLength();
			return lengthInBytes;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Create a deep clone of this object.
		/// </summary>
		public new DeleteTelbezoMulticastGroupsNIRequest Clone() {
			DeleteTelbezoMulticastGroupsNIRequest clone = new DeleteTelbezoMulticastGroupsNIRequest();
			// Both fields are cloned so the copy shares no mutable state with this request.
			clone.TargetOnu = this.TargetOnu.Clone();
			clone.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();
			return clone;
		}

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion
		#region Converters
		/// <summary>
		/// Creates an AddTelbezoMulticastGroupsNIRequest based off the information in this DeleteTelbezoMulticastGroupsNIRequest.
		/// </summary>
		/// <returns>An AddTelbezoMulticastGroupsNIRequest initialized to the values loaded into this DeleteTelbezoMulticastGroupsNIRequest instance.</returns>
		public AddTelbezoMulticastGroupsNIRequest ToAddRequest() {
			// The add request gets cloned fields, so later edits to either message do not affect
			// the other.
			AddTelbezoMulticastGroupsNIRequest newMsg = new AddTelbezoMulticastGroupsNIRequest();
			newMsg.TargetOnu = this.TargetOnu.Clone();
			newMsg.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();
			return newMsg;
		}

		#endregion
	}
}
