// Generated Message Framework File
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.IO;
    
    using Utilities;
    using Ixnedex.Host.MessageFramework;

    using Ixnedex.Host.MessageFramework.EventArgs;
    
    using OltCommunicationLib;
    using Ixnedex.Host.XmlProtocol;
    
    
    /// <summary>
    /// Request message for ID 348 that carries only a domain identifier. Its wire form is the
    /// two-byte DomainId. Sending pairs it with a new GetOltIPMulticastMonitorCopyResponse that the
    /// connection fills.
    /// </summary>
    public sealed class GetOltIPMulticastMonitorCopyRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastMonitorCopyRequest>, ICloneable {
        #region Variable Declarations
        /// <summary>
        /// This is the only payload field. SendResult also uses it as the ID field, which must come
        /// back unchanged in the response.
        /// </summary>
        private UInt16 domainId;
        #endregion // Variable Decalarations

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOltIPMulticastMonitorCopyRequest() {
            // initialize variables
            this.domainId = default(UInt16);
        }

		/// <summary>
		/// Constructor with parameters
		/// </summary>
        public GetOltIPMulticastMonitorCopyRequest(UInt16 domainId) : this() {
            this.DomainId = domainId;
        }


		#region Message Properties

        public UInt16 DomainId {
			get {
				return this.domainId;
			}
			set {
				this.domainId = value;
			}
		}
		#endregion // Message Properties

		/// <summary>
		/// Explicit interface member returning 348, the same value the response class returns, so
		/// request and response share one message ID.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 348;
			}
		}

		#region Sending
		/// <summary>
		/// Wraps the raw send outcome. On success the constructor compares DomainId in the request
		/// and the response. For example, a request with 5 and a response with 7 throws
		/// IDFieldMismatchException with "was 5, is now 7". On failure no comparison is made.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) { 
				if (this.IsSuccess) {
					if (!this.Request.DomainId.Equals(this.Response.DomainId)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", this.Request.DomainId, this.Response.DomainId)); }
				}
			}

			/// <summary>
			/// Hides the base property with a typed one. The cast holds because every Send overload
			/// passes this instance as the request.
			/// </summary>
			public new GetOltIPMulticastMonitorCopyRequest Request {
				get {
					return (GetOltIPMulticastMonitorCopyRequest)base.Request;
				}
			}

			/// <summary>
			/// The cast holds because every Send overload passes a new
			/// GetOltIPMulticastMonitorCopyResponse as the response object.
			/// </summary>
			public new GetOltIPMulticastMonitorCopyResponse Response {
				get {
					return (GetOltIPMulticastMonitorCopyResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// Because the result is wrapped in SendResult, an ID mismatch throws from Send itself
		/// rather than later.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastMonitorCopyResponse()));
		}
		
		/// <summary>
		/// Same as the plain overload but forwards a timeout to olt.Send. The next overload takes
		/// the timeout in milliseconds.
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastMonitorCopyResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastMonitorCopyResponse(), timeoutMs));
		}

		#endregion // Sending

		#region Equality
		/// <summary>
		/// Returns false for null. Otherwise the result depends on DomainId alone, since that is
		/// the only field.
		/// </summary>
		public bool Equals(GetOltIPMulticastMonitorCopyRequest other) {
			if ((object.ReferenceEquals(other, null))) { return false; }
			if (! DomainId.Equals(other.DomainId)) { return false; }
			return true;
		}
		#endregion // Equality

		#region Packing
		/// <summary>
		/// BinaryWriter writes the UInt16 as two little-endian bytes, and Unpack reads them back in
		/// the same form.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			writer.Write(this.DomainId);
		}

		public override void Unpack(BinaryReader reader) {
			this.DomainId = reader.ReadUInt16();
		}

		/// <summary>
		/// Fixed at 2 bytes, which must match what Pack writes.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			length += 2; // this.DomainId.Length
			return length;
		}
		#endregion // Packing
		#region Cloning
		public GetOltIPMulticastMonitorCopyRequest Clone() {
			// Using a new instance of itself, clone and assign all the current properties
			GetOltIPMulticastMonitorCopyRequest clone = new GetOltIPMulticastMonitorCopyRequest();
			clone.DomainId = this.DomainId;
			return clone;
		}

		// ICloneable.Clone implementation
		object ICloneable.Clone() {
			return Clone();
		}
		#endregion // Cloning
		#region Set Response Conversion
		/// <summary>
		/// Builds the matching set-response and copies DomainId across.
		/// </summary>
		public SetOltIPMulticastMonitorCopyResponse ToSetResponse() {
			SetOltIPMulticastMonitorCopyResponse settable = new SetOltIPMulticastMonitorCopyResponse();
			settable.DomainId = this.DomainId;
			return settable;
		}
		#endregion // Set Response Conversion
    }
}
