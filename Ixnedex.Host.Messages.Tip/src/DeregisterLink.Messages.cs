namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Message request for ForceLinkRediscovery.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Ixnedex.Host.Toolkit.MessageCompiler.v1.vshost", "1.0.0.0")]
    public sealed class ForceLinkRediscoveryRequest : PackableBase, IMessageRequest, IEquatable<ForceLinkRediscoveryRequest> {
        /// <summary>
        /// Storage for Link
        /// </summary>
        private MacAddress link;

        /// <summary>
        /// Initializes a new instance of the <see cref="ForceLinkRediscoveryRequest"/> class.
        /// </summary>
        public ForceLinkRediscoveryRequest() {
            this.link = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ForceLinkRediscoveryRequest"/> class.
        /// </summary>
        /// <param name="link">The Link.</param>
        public ForceLinkRediscoveryRequest(MacAddress link)
            : this() {
            Link = link;
        }

        /// <summary>
        /// Gets or sets the Link to disconnect.
        /// </summary>
        public MacAddress Link {
            get {
                return this.link;
            }

            set {
                if (value == null) { throw new ArgumentNullException(); }
                this.link = value;
            }
        }
        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <returns>identifier</returns>
        ushort IMessagePart.MessageID {
            get {
                return 0x0012;
            }
        }
        /// <summary>
        /// Sends ForceLinkRediscovery without timeout.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        /// <returns>ForceLinkRediscovery Response Object implementing ISendMessageResponse</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt) {
            return new SendResult(olt.Send(this, new ForceLinkRediscoveryResponse()));
        }
        /// <summary>
        /// Sends ForceLinkRediscovery.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        /// <param name="timeout">being used for this send command.</param>
        /// <returns>ForceLinkRediscovery Response Object implementing ISendMessageResponse</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new ForceLinkRediscoveryResponse(), timeout));
        }
        /// <summary>
        /// Sends ForceLinkRediscovery.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        /// <param name="timeoutMs">Time in ms being used for this send command.</param>
        /// <returns>ForceLinkRediscovery Response Object implementing ISendMessageResponse</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new ForceLinkRediscoveryResponse(), timeoutMs));
        }
        /// <summary>
        /// Equality comparison
        /// </summary>
        /// <param name="other">Other message to compare against</param>
        /// <returns>whether or not it is considered same</returns>
        public bool Equals(ForceLinkRediscoveryRequest other) {
            if (Object.ReferenceEquals(other, null)) { return false; }
            return this.Link.Equals(other.Link);
        }

        /// <summary>
        /// Writes out the message to memory.
        /// </summary>
        /// <param name="writer">Where to write message to memory</param>
        public override void Pack(BinaryWriter writer) {
            this.Link.Pack(writer);
        }

        /// <summary>
        /// Message download from memory.
        /// </summary>
        /// <param name="reader">Where to read message from memory.</param>
        public override void Unpack(BinaryReader reader) {
            this.Link.Unpack(reader);
        }

        /// <summary>
        /// Gets the payload length
        /// </summary>
        public int GetByteLength() {
            int retValue = 0;
            retValue += 6;  // 6 bytes, fixed
            return retValue;
        }
        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>Copy of the message.</returns>
        public ForceLinkRediscoveryRequest Clone() {
            ForceLinkRediscoveryRequest retValue = new ForceLinkRediscoveryRequest();
            retValue.Link = this.Link.Clone();
            return retValue;
        }
        object ICloneable.Clone() { return this.Clone(); }
        /// <summary>
        /// The result of sending an ForceLinkRediscovery
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
            : base(result) {
                if (IsSuccess && !this.Request.Link.Equals(this.Response.Link)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}",
                    this.Request.Link, this.Response.Link));
                }
            }
            /// <summary>
            /// Gets the ForceLinkRediscovery request for this send result
            /// </summary>
            public new ForceLinkRediscoveryRequest Request {
                get { return (ForceLinkRediscoveryRequest)base.Request; }
            }
            /// <summary>
            /// Gets the ForceLinkRediscovery response for this send result.
            /// </summary>
            public new ForceLinkRediscoveryResponse Response {
                get { return (ForceLinkRediscoveryResponse)base.Response; }
            }
        }

    }
    /// <summary>
    /// Message response for ForceLinkRediscovery.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Ixnedex.Host.Toolkit.MessageCompiler.v1.vshost", "1.0.0.0")]
    public sealed class ForceLinkRediscoveryResponse : PackableBase, IMessageResponse, IEquatable<ForceLinkRediscoveryResponse> {
        /// <summary>
        /// Storage for Link
        /// </summary>
        private MacAddress link;

        /// <summary>
        /// Initializes a new instance of the <see cref="ForceLinkRediscoveryResponse"/> class.
        /// </summary>
        public ForceLinkRediscoveryResponse() {
            this.link = new MacAddress();
        }

        /// <summary>
        /// Gets or sets the Link to disconnect.
        /// </summary>
        public MacAddress Link {
            get {
                return this.link;
            }

            set {
                if (value == null) { throw new ArgumentNullException(); }
                this.link = value;
            }
        }
        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <returns>identifier</returns>
        ushort IMessagePart.MessageID {
            get {
                return 0x0012;
            }
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        /// <param name="other">Other message to compare against</param>
        /// <returns>whether or not it is considered same</returns>
        public bool Equals(ForceLinkRediscoveryResponse other) {
            if (Object.ReferenceEquals(other, null)) { return false; }
            return this.Link.Equals(other.Link);
        }

        /// <summary>
        /// Writes out the message to memory.
        /// </summary>
        /// <param name="writer">Where to write message to memory</param>
        public override void Pack(BinaryWriter writer) {
            this.Link.Pack(writer);
        }

        /// <summary>
        /// Message download from memory.
        /// </summary>
        /// <param name="reader">Where to read message from memory.</param>
        public override void Unpack(BinaryReader reader) {
            this.Link.Unpack(reader);
        }

        /// <summary>
        /// Gets the payload length
        /// </summary>
        public int GetByteLength() {
            int retValue = 0;
            retValue += 6;  // 6 bytes, fixed
            return retValue;
        }
        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>Copy of the message.</returns>
        public ForceLinkRediscoveryResponse Clone() {
            ForceLinkRediscoveryResponse retValue = new ForceLinkRediscoveryResponse();
            retValue.Link = this.Link.Clone();
            return retValue;
        }
        object ICloneable.Clone() { return this.Clone(); }
    }
}
