/*
 * Request and response types for message 308. Each carries only a TargetPort label, which
 * GetByteLength counts as 8 bytes. Each TrySend overload hands the request and a new empty
 * response to the OLT connection, using the default timeout, a TimeSpan or a millisecond count. It
 * then wraps the outcome in a SendResult. When the send succeeds, SendResult checks that the
 * response echoes the request's TargetPort and throws IDFieldMismatchException if it does not.
 * Each Send overload calls the matching TrySend and then raises any error the result holds.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
	public class TelbezoOnuClearMulticastGroupsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TelbezoOnuClearMulticastGroupsRequest> {

		/// <summary>
		/// Never null: the constructor creates a label and the setter rejects null.
		/// </summary>
		private TelbezoOnuPortLabel targetPort;
		
		public TelbezoOnuClearMulticastGroupsRequest() : base() {
			targetPort = new TelbezoOnuPortLabel();
		}

		/// <summary>
		/// Remove all multicast groups from a port.
		/// </summary>
		public TelbezoOnuClearMulticastGroupsRequest(
			TelbezoOnuPortLabel targetPort
		) : this() {
			// Goes through the setter, so a null argument throws ArgumentNullException.
			TargetPort = targetPort;
		}

		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort {
			get {
				return targetPort;
			}
			set {
				// Assigning the current value returns early without a change notification.
				if (value == TargetPort)
				return;

				if (value == null)
					throw new ArgumentNullException();

				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		/// <summary>
		/// Returns the same ID of 308 that the response type and the message descriptor use.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { return 308; }
		}

		public SendResult TrySend(OltCommunication olt) {
			// A new empty response is supplied on each call for the connection to fill.
			return new SendResult(olt.Send(this, new TelbezoOnuClearMulticastGroupsResponse()));
		}
		/// <summary>
		/// Raises any error the result holds and returns the result only if nothing was thrown.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Same as the overload above, with the timeout given as a TimeSpan.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new TelbezoOnuClearMulticastGroupsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Same again, with the timeout given in milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new TelbezoOnuClearMulticastGroupsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}


		public bool Equals(TelbezoOnuClearMulticastGroupsRequest other) {
			if (other == null) return false;

			return (
				TargetPort.Equals(other.TargetPort) );
		}

		public override void Pack(BinaryWriter writer) {
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// An unpack failure is rethrown with "TargetPort" added to its failure path.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			try {
				TargetPort.Unpack(reader);
			}
			catch(MessageUnpackException ex) {
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
		}

		/// <summary>
		/// Fixed at 8 bytes because the label is the only field. Subclasses can override this.
		/// </summary>
		public virtual int GetByteLength() {
			int length = 0;
			length += 8; //TelbezoOnuPortLabel TargetPort

			return length;
		}

		/// <summary>
		/// The copy gets its own clone of the label, not a shared reference.
		/// </summary>
		public TelbezoOnuClearMulticastGroupsRequest Clone() {
			TelbezoOnuClearMulticastGroupsRequest copy = new TelbezoOnuClearMulticastGroupsRequest();
			copy.TargetPort = TargetPort.Clone();
			return copy;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Wraps the connection's raw response with typed access to the request and response.
		/// </summary>
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				// The check runs in the constructor, so even a TrySend call can throw when a
				// successful response carries a different TargetPort.
				if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
				}
			}

			/// <summary>
			/// Hides the base property and casts it to this message's request type.
			/// </summary>
			public new TelbezoOnuClearMulticastGroupsRequest Request {
				get {
					return (TelbezoOnuClearMulticastGroupsRequest) base.Request;
				}
			}

			public new TelbezoOnuClearMulticastGroupsResponse Response {
				get {
					return (TelbezoOnuClearMulticastGroupsResponse) base.Response;
				}
			}
		}
	}

	/// <summary>
	/// Response for message 308. It mirrors the request's field, packing and cloning, but has no
	/// send methods.
	/// </summary>
	public class TelbezoOnuClearMulticastGroupsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TelbezoOnuClearMulticastGroupsResponse> {

		private TelbezoOnuPortLabel targetPort;
		
		public TelbezoOnuClearMulticastGroupsResponse() : base() {
			targetPort = new TelbezoOnuPortLabel();
		}

		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort {
			get {
				return targetPort;
			}
			set {
				if (value == TargetPort)
				return;

				if (value == null)
					throw new ArgumentNullException();

				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		ushort IMessagePart.MessageID {
			get { return 308; }
		}


		public bool Equals(TelbezoOnuClearMulticastGroupsResponse other) {
			if (other == null) return false;

			return (
				TargetPort.Equals(other.TargetPort) );
		}

		public override void Pack(BinaryWriter writer) {
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// An unpack failure is rethrown with "TargetPort" added to its failure path, as on the
		/// request.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			try {
				TargetPort.Unpack(reader);
			}
			catch(MessageUnpackException ex) {
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
		}

		public virtual int GetByteLength() {
			int length = 0;
			length += 8; //TelbezoOnuPortLabel TargetPort

			return length;
		}

		/// <summary>
		/// The copy gets its own clone of the label.
		/// </summary>
		public TelbezoOnuClearMulticastGroupsResponse Clone() {
			TelbezoOnuClearMulticastGroupsResponse copy = new TelbezoOnuClearMulticastGroupsResponse();
			copy.TargetPort = TargetPort.Clone();
			return copy;
		}
		object ICloneable.Clone() {
			return Clone();
		}
	}
}
