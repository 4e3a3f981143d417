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
    /// Response for message 222 that carries only the port label. The request's SendResult compares
    /// this label with the one it sent.
    /// </summary>
    public sealed class TransmitEthernetFrameUpstreamResponse : PackableBase, IMessageResponse, IEquatable<TransmitEthernetFrameUpstreamResponse>, ICloneable {
        #region Variable Declarations
        /// <summary>
        /// Created in the constructor and protected by a null-rejecting setter, so Pack, Unpack and
        /// Equals never see null.
        /// </summary>
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
        #endregion // Variable Decalarations

        /// <summary>
        /// Default Constructor
        /// </summary>
        public TransmitEthernetFrameUpstreamResponse() {
            // initialize variables
            this.port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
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
		#endregion // Message Properties

		/// <summary>
		/// Returns 222, the same ID used by the request and by
		/// TransmitEthernetFrameUpstreamDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 222;
			}
		}

		#region Sending
		/* No Request Has Been Defined*/
		#endregion // Sending

		#region Equality
		public bool Equals(TransmitEthernetFrameUpstreamResponse other) {
			if ((object.ReferenceEquals(other, null))) { return false; }
			if (! Port.Equals(other.Port)) { return false; }
			return true;
		}
		#endregion // Equality

		#region Packing
		/// <summary>
		/// The wire form is the port alone. Unpack reads it back into the existing PortLabel
		/// instance.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
		}

		/// <summary>
		/// Equals the port's packed length, since Pack writes nothing else.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			length += Port.GetByteLength();
			return length;
		}
		#endregion // Packing
		#region Cloning
		public TransmitEthernetFrameUpstreamResponse Clone() {
			// Using a new instance of itself, clone and assign all the current properties
			TransmitEthernetFrameUpstreamResponse clone = new TransmitEthernetFrameUpstreamResponse();
			// The clone receives the result of PortLabel.Clone, passed through the null-rejecting
			// Port setter.
			clone.Port = this.Port.Clone();
			return clone;
		}

		// ICloneable.Clone implementation
		object ICloneable.Clone() {
			return Clone();
		}
		#endregion // Cloning
    }
}
