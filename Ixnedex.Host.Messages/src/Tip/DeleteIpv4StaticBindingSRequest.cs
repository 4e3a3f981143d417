namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.ComponentModel;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Utilities;
	using OltCommunicationLib;

	/// <summary>
	/// DeleteIpv4StaticBindingS Request.
	/// </summary>
	public class DeleteIpv4StaticBindingSRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DeleteIpv4StaticBindingSRequest> {
		/// <summary>
		/// DestID is the ID field, and SendResult checks that the reply echoes it.
		/// </summary>
		private UInt16 destID;
		private IpAddress ip;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DeleteIpv4StaticBindingSRequest()
			{
			this.destID = 0;
			this.ip = new IpAddress();
			}

		/// <summary>
		/// Fully Initialized Constructor.
		/// </summary>
		public DeleteIpv4StaticBindingSRequest(UInt16 destID, IpAddress ip)
			: this() {
			this.DestID = destID;
			this.Ip = ip;
			}

		/// <summary>
		/// Target destination ID, 0 for all destinations.
		/// </summary>
		public UInt16 DestID {
			get {
				return destID;
			}
			set {
				if (value == this.DestID) {
					return;
				}
				destID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		/// <summary>
		/// Message ID 507 is shared with the response and the descriptor; all three must agree or
		/// replies will not pair with requests.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 507;
			}
		}

		/// <summary>
		/// Target IP address. If 0, all statically provisioned IP addresses will be removed.
		/// </summary>
		public IpAddress Ip {
			get {
				return ip;
			}
			set {
				// Setting the same reference again raises no change event; the null check comes
				// after, so null is only rejected when the field is not already null.
				if (value == this.Ip) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				ip = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
			}
		}

		/// <summary>
		/// Attempts to send this message request over the provided communication
		/// connection, and wait for a response.
		/// </summary>
		/// <param name="olt">The olt communication connection to send this message over.</param>
		/// <returns>The result of the send attempt.</returns>
		public SendResult TrySend(OltCommunication olt) {
			// TrySend returns a failed result instead of throwing; Send below is the variant that
			// throws on error.
			return new SendResult(olt.Send(this, new DeleteIpv4StaticBindingSResponse()));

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
			// Converts any error recorded in the result into an exception before the caller sees
			// the result.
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
			return new SendResult(olt.Send(this, new DeleteIpv4StaticBindingSResponse(), timeout));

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
			return new SendResult(olt.Send(this, new DeleteIpv4StaticBindingSResponse(), timeoutMs));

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
		/// Result of sending a DeleteIpv4StaticBindingSRequest, with generics applied for easier usability.
		/// </summary>
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result)
				: base(result) {
				if (IsSuccess) {
					// A successful reply whose DestID differs from the request is turned into an
					// IDFieldMismatchException here, so building the result can throw even from
					// TrySend.
					if (!this.Request.DestID.Equals(this.Response.DestID)) {
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}
				}
			}

			/// <summary>
			/// The request that was sent.
			/// </summary>
			public new DeleteIpv4StaticBindingSRequest Request {
				get {
					return (DeleteIpv4StaticBindingSRequest)base.Request;
				}
			}

			/// <summary>
			/// The response received after sending the request.
			/// </summary>
			public new DeleteIpv4StaticBindingSResponse Response {
				get {
					return (DeleteIpv4StaticBindingSResponse)base.Response;
				}
			}

			}

		#region IEquatable<DeleteIpv4StaticBindingSRequest> Members

		/// <summary>
		/// Tests an object for equality with this DeleteIpv4StaticBindingSRequest.
		/// </summary>
		public bool Equals(DeleteIpv4StaticBindingSRequest other) {
			if (other == null) {
				return false;
			}
			return
				this.DestID.Equals(other.DestID) &&
				this.Ip.Equals(other.Ip);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this DeleteIpv4StaticBindingSRequest into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			// DestID goes first as two bytes, then the address; Unpack reads them back in this
			// same order, so both must change together.
			writer.Write(DestID);
			this.Ip.Pack(writer);
		}

		/// <summary>
		/// Unpacks this DeleteIpv4StaticBindingSRequest from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			// Each field is read in its own try block so the exception names which field failed to
			// unpack.
			try {
				this.DestID = reader.ReadUInt16();
			}
			catch (Exception) {
				throw new MessageUnpackException("DestID");
			}
			try {
				this.Ip.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("Ip");
			}
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the length of the byte stream length of this DeleteIpv4StaticBindingSRequest, in bytes.
		/// </summary>
		/// <returns>The byte length of this DeleteIpv4StaticBindingSRequest.</returns>
		public virtual int GetByteLength() {
			int lengthInBytes = 0;
			lengthInBytes += 2;
			// Two bytes for DestID plus four for the IPv4 address gives 6; this must match what
			// Pack writes.
			lengthInBytes += 4;
			return lengthInBytes;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Create a deep clone of this object.
		/// </summary>
		public DeleteIpv4StaticBindingSRequest Clone() {
			DeleteIpv4StaticBindingSRequest clone = new DeleteIpv4StaticBindingSRequest();
			clone.DestID = this.DestID;
			// The address is cloned so the copy and the original do not share one mutable
			// IpAddress.
			clone.Ip = this.Ip.Clone();
			return clone;
		}

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion
	}
}
