// Generated Message Framework File
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Collections;
    
    using Utilities;
    using Ixnedex.Host.MessageFramework;

    using Ixnedex.Host.MessageFramework.EventArgs;
    
    using OltCommunicationLib;
    using Ixnedex.Host.XmlProtocol;
    
    
    /// <summary>
    /// Request for message 222: a port label followed by raw frame bytes. No length prefix is sent,
    /// so the frame runs to the end of the message.
    /// </summary>
    public sealed class TransmitEthernetFrameUpstreamRequest : PackableBase, IMessageRequest, IEquatable<TransmitEthernetFrameUpstreamRequest>, ICloneable {
        #region Variable Declarations
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
        
        private BoundedList<byte> toSend;
        #endregion // Variable Decalarations

        /// <summary>
        /// Default Constructor
        /// </summary>
        public TransmitEthernetFrameUpstreamRequest() {
            // initialize variables
            this.port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            // Whatever bounds this default list has become fixed, because the ToSend setter only
            // accepts lists with the same minimum and maximum.
            this.toSend = new BoundedList<byte>();
        }

		/// <summary>
		/// Constructor with parameters
		/// </summary>
        public TransmitEthernetFrameUpstreamRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port, IEnumerable<byte> toSend) : this() {
            // Goes through the Port setter, so a null port throws ArgumentNullException.
            this.Port = port;
            // Appends the bytes to the list created by this() instead of replacing it, so the list
            // keeps its bounds.
            this.ToSend.AddRange(toSend);
        }


		#region Message Properties

        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port {
			get {
				return this.port;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				this.port = value;
			}
		}

		public BoundedList<byte> ToSend {
			get {
				return this.toSend;
			}
			set {
				if (value == null) { throw new ArgumentNullException(); }
				// A replacement must have the same MinimumEntries and MaximumEntries as the
				// current list. For example, a list with a different maximum throws
				// ArgumentException, so the allowed frame size cannot change through this setter.
				if (value.MinimumEntries != this.toSend.MinimumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				if (value.MaximumEntries != this.toSend.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				this.toSend = value;
			}
		}
		#endregion // Message Properties

		ushort IMessagePart.MessageID {
			get {
				return 222;
			}
		}

		#region Sending
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) { 
				if (this.IsSuccess) {
					// On success the response's Port must equal the request's Port, otherwise
					// IDFieldMismatchException is thrown. On failure no comparison is made.
					if (!this.Request.Port.Equals(this.Response.Port)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port)); }
				}
			}

			public new TransmitEthernetFrameUpstreamRequest Request {
				get {
					return (TransmitEthernetFrameUpstreamRequest)base.Request;
				}
			}

			public new TransmitEthernetFrameUpstreamResponse Response {
				get {
					return (TransmitEthernetFrameUpstreamResponse)base.Response;
				}
			}
		}

		public SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(this, new TransmitEthernetFrameUpstreamResponse()));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new TransmitEthernetFrameUpstreamResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new TransmitEthernetFrameUpstreamResponse(), timeoutMs));
		}

		#endregion // Sending

		#region Equality
		public bool Equals(TransmitEthernetFrameUpstreamRequest other) {
			if ((object.ReferenceEquals(other, null))) { return false; }
			if (! Port.Equals(other.Port)) { return false; }
			// Frame contents are compared with EntriesEqual.
			if (! ToSend.EntriesEqual(other.ToSend)) { return false; }
			return true;
		}
		#endregion // Equality

		#region Packing
		/// <summary>
		/// Writes the port and then each frame byte in turn, with no count. The receiver can only
		/// learn the frame length from where the message ends.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			for(int idx = 0;idx < this.ToSend.Count;idx++) {
				writer.Write(this.ToSend[idx]); }
		}

		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
			// Clearing first stops an instance that is unpacked again from appending to the old
			// frame bytes.
			this.ToSend.Clear();
			// Takes every remaining byte as frame data, so the reader must cover exactly this
			// message. Trailing bytes would be absorbed, and an empty remainder leaves ToSend
			// empty. The stream must support Position and Length.
			while(reader.BaseStream.Position < reader.BaseStream.Length) {
				byte __value = reader.ReadByte();
				this.ToSend.Add(__value); }
		}

		public int GetByteLength() {
			int length = 0;
			length += Port.GetByteLength();
			// Adds one byte per entry. For example, a 64-byte frame adds 64 to the port's length.
			length += this.ToSend.Count;
			return length;
		}
		#endregion // Packing
		#region Cloning
		public TransmitEthernetFrameUpstreamRequest Clone() {
			// Using a new instance of itself, clone and assign all the current properties
			TransmitEthernetFrameUpstreamRequest clone = new TransmitEthernetFrameUpstreamRequest();
			clone.Port = this.Port.Clone();
			clone.ToSend = this.ToSend.Clone();
			return clone;
		}

		// ICloneable.Clone implementation
		object ICloneable.Clone() {
			return Clone();
		}
		#endregion // Cloning
    }
}
