namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    /// <summary>
    /// Message request for DeleteBlockedLink.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Ixnedex.Host.Toolkit.MessageCompiler.v1.vshost", "1.0.0.0")]
    public sealed class DeleteBlockedLinkRequest : PackableBase, IMessageRequest, IEquatable<DeleteBlockedLinkRequest> {
        /// <summary>
        /// Storage for EponPort
        /// </summary>
        private PortLabel eponPort;
        /// <summary>
        /// Storage for LinkReg
        /// </summary>
        private MacAddress linkReg;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteBlockedLinkRequest"/> class.
        /// </summary>
        public DeleteBlockedLinkRequest() {
            this.eponPort = new PortLabel();
            this.linkReg = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteBlockedLinkRequest"/> class.
        /// </summary>
        /// <param name="eponPort">The Port.</param>
        /// <param name="linkReg">The MAC Address.</param>
        public DeleteBlockedLinkRequest(PortLabel eponPort, MacAddress linkReg)
            : this() {
            EponPort = eponPort;
            LinkReg = linkReg;
        }

        /// <summary>
        /// Gets or sets the OLT EPON port.
        /// </summary>
        public PortLabel EponPort {
            get {
                return this.eponPort;
            }

            set {
                if (value == null) { throw new ArgumentNullException(); }
                this.eponPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the Link to unblock.
        /// </summary>
        public MacAddress LinkReg {
            get {
                return this.linkReg;
            }

            set {
                if (value == null) { throw new ArgumentNullException(); }
                this.linkReg = value;
            }
        }
        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <returns>identifier</returns>
        ushort IMessagePart.MessageID {
            get {
                return 0x0011;
            }
        }
        /// <summary>
        /// Sends DeleteBlockedLink without timeout.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        /// <returns>DeleteBlockedLink Response Object implementing ISendMessageResponse</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt) {
            return new SendResult(olt.Send(this, new DeleteBlockedLinkResponse()));
        }
        /// <summary>
        /// Sends DeleteBlockedLink.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        /// <param name="timeout">being used for this send command.</param>
        /// <returns>DeleteBlockedLink Response Object implementing ISendMessageResponse</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new DeleteBlockedLinkResponse(), timeout));
        }
        /// <summary>
        /// Sends DeleteBlockedLink.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        /// <param name="timeoutMs">Time in ms being used for this send command.</param>
        /// <returns>DeleteBlockedLink Response Object implementing ISendMessageResponse</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new DeleteBlockedLinkResponse(), timeoutMs));
        }
        /// <summary>
        /// Equality comparison
        /// </summary>
        /// <param name="other">Other message to compare against</param>
        /// <returns>whether or not it is considered same</returns>
        public bool Equals(DeleteBlockedLinkRequest other) {
            if (Object.ReferenceEquals(other, null)) { return false; }
            return this.EponPort.Equals(other.EponPort)
            && this.LinkReg.Equals(other.LinkReg);
        }

        /// <summary>
        /// Writes out the message to memory.
        /// </summary>
        /// <param name="writer">Where to write message to memory</param>
        public override void Pack(BinaryWriter writer) {
            this.EponPort.Pack(writer);
            this.LinkReg.Pack(writer);
        }

        /// <summary>
        /// Message download from memory.
        /// </summary>
        /// <param name="reader">Where to read message from memory.</param>
        public override void Unpack(BinaryReader reader) {
            this.EponPort.Unpack(reader);
            this.LinkReg.Unpack(reader);
        }

        /// <summary>
        /// Gets the payload length
        /// </summary>
        public int GetByteLength() {
            int retValue = 0;
            retValue += this.EponPort.GetByteLength();
            retValue += 6;  // 6 bytes, fixed
            return retValue;
        }
        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>Copy of the message.</returns>
        public DeleteBlockedLinkRequest Clone() {
            DeleteBlockedLinkRequest retValue = new DeleteBlockedLinkRequest();
            retValue.EponPort = this.EponPort.Clone();
            retValue.LinkReg = this.LinkReg.Clone();
            return retValue;
        }
        object ICloneable.Clone() { return this.Clone(); }
        /// <summary>
        /// The result of sending an DeleteBlockedLink
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
            : base(result) {
                if (IsSuccess && !this.Request.EponPort.Equals(this.Response.EponPort)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}",
                    this.Request.EponPort, this.Response.EponPort));
                }
            }
            /// <summary>
            /// Gets the DeleteBlockedLink request for this send result
            /// </summary>
            public new DeleteBlockedLinkRequest Request {
                get { return (DeleteBlockedLinkRequest)base.Request; }
            }
            /// <summary>
            /// Gets the DeleteBlockedLink response for this send result.
            /// </summary>
            public new DeleteBlockedLinkResponse Response {
                get { return (DeleteBlockedLinkResponse)base.Response; }
            }
        }

    }
    /// <summary>
    /// Message response for DeleteBlockedLink.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Ixnedex.Host.Toolkit.MessageCompiler.v1.vshost", "1.0.0.0")]
    public sealed class DeleteBlockedLinkResponse : PackableBase, IMessageResponse, IEquatable<DeleteBlockedLinkResponse> {
        /// <summary>
        /// Storage for EponPort
        /// </summary>
        private PortLabel eponPort;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteBlockedLinkResponse"/> class.
        /// </summary>
        public DeleteBlockedLinkResponse() {
            this.eponPort = new PortLabel();
        }

        /// <summary>
        /// Gets or sets the OLT EPON port.
        /// </summary>
        public PortLabel EponPort {
            get {
                return this.eponPort;
            }

            set {
                if (value == null) { throw new ArgumentNullException(); }
                this.eponPort = value;
            }
        }
        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <returns>identifier</returns>
        ushort IMessagePart.MessageID {
            get {
                return 0x0011;
            }
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        /// <param name="other">Other message to compare against</param>
        /// <returns>whether or not it is considered same</returns>
        public bool Equals(DeleteBlockedLinkResponse other) {
            if (Object.ReferenceEquals(other, null)) { return false; }
            return this.EponPort.Equals(other.EponPort);
        }

        /// <summary>
        /// Writes out the message to memory.
        /// </summary>
        /// <param name="writer">Where to write message to memory</param>
        public override void Pack(BinaryWriter writer) {
            this.EponPort.Pack(writer);
        }

        /// <summary>
        /// Message download from memory.
        /// </summary>
        /// <param name="reader">Where to read message from memory.</param>
        public override void Unpack(BinaryReader reader) {
            this.EponPort.Unpack(reader);
        }

        /// <summary>
        /// Gets the payload length
        /// </summary>
        public int GetByteLength() {
            int retValue = 0;
            retValue += this.EponPort.GetByteLength();
            return retValue;
        }
        /// <summary>
        /// Create a copy of this message.
        /// </summary>
        /// <returns>Copy of the message.</returns>
        public DeleteBlockedLinkResponse Clone() {
            DeleteBlockedLinkResponse retValue = new DeleteBlockedLinkResponse();
            retValue.EponPort = this.EponPort.Clone();
            return retValue;
        }
        object ICloneable.Clone() { return this.Clone(); }
    }

    /// <summary>
    /// Descriptor for DeleteBlockedLink.
    /// </summary>
    internal sealed class DeleteBlockedLinkDescriptor : MessageDescriptor {
        /// <summary>Gets the Request type.</summary>
        public override Type RequestType {
            get {
                return typeof(DeleteBlockedLinkRequest);
            }
        }
        /// <summary>Gets the Response type.</summary>
        public override Type ResponseType {
            get {
                return typeof(DeleteBlockedLinkResponse);
            }
        }

        /// <summary>Gets the message ID.</summary>
        public override ushort MessageID {
            get { return 0x0011; }
        }

        /// <summary>Gets the category.</summary>
        public override ICategory Category {
            get {
                return Categories.OnuManagement;
            }
        }

        /// <summary>Gets the Request Message Converters.</summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>Gets the Response Message Converters.</summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }
        /// <summary>
        /// Short name of this message.
        /// </summary>
        public override string ShortName {
            get {
                return "DeleteBlockedLink";
            }
        }
        /// <summary>
        /// Long name of this message.
        /// </summary>
        public override string LongName {
            get {
                return "Delete Blocked Link";
            }
        }
        /// <summary>
        /// Getter for Descriptor Description for message.
        /// </summary>
        public override string Description {
            get {
                return "Unblock link so that it may register";
            }
        }

        /// <summary>
        /// Gets an unsorted list of message fields. No sub field information.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            IFieldDescriptor[] retValue = new IFieldDescriptor[2];
            // F0 DeleteBlockedLink.EponPort, RequestID not array, ID Field
            retValue[0] = new EponPortIDFieldDescriptor();

            // F1 DeleteBlockedLink.LinkReg, Request not array, RequestField
            retValue[1] = new LinkRegRequestFieldDescriptor();

            return retValue;
        }
        /// <summary>
        /// Gets all fields that determine whether a particular message instance is well-constructed.
        /// </summary>
        /// <returns>Collection of fields that are necessary to define a particular known message.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            IFieldDescriptor[] retValue = new IFieldDescriptor[1];
            // F0 DeleteBlockedLink.EponPort, RequestID not array, ID Field
            retValue[0] = new EponPortIDFieldDescriptor();

            return retValue;
        }
        /// <summary>
        /// Gets all fields that are specific to the Request message if there are any
        /// </summary>
        /// <returns>Collection of fields that are specific to the Request message</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            IFieldDescriptor[] retValue = new IFieldDescriptor[2];
            // F0 DeleteBlockedLink.EponPort, RequestID not array, ID Field
            retValue[0] = new EponPortIDFieldDescriptor();

            // F1 DeleteBlockedLink.LinkReg, Request not array, RequestField
            retValue[1] = new LinkRegRequestFieldDescriptor();

            return retValue;
        }
        /// <summary>
        /// Gets all fields that are specific to the Response message if there are any
        /// </summary>
        /// <returns>Collection of fields that are specific to the Response message</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            IFieldDescriptor[] retValue = new IFieldDescriptor[1];
            // F0 DeleteBlockedLink.EponPort, RequestID not array, ID Field
            retValue[0] = new EponPortIDFieldDescriptor();

            return retValue;
        }

        /// <summary>
        /// Auto-generated Field Descriptor for DeleteBlockedLink's EponPort Field
        /// </summary>
        private sealed class EponPortIDFieldDescriptor : FieldDescriptor<PortLabel> {
            /// <summary>
            /// Name for field object
            /// </summary>
            public override string ShortName {
                get {
                    return "EponPort";
                }
            }
            /// <summary>
            /// Long Name for field object
            /// </summary>
            public override string LongName {
                get {
                    return "EPON Port";
                }
            }
            /// <summary>
            /// Description for field object
            /// </summary>
            public override string Description {
                get {
                    return "OLT EPON port";
                }
            }
            /// <summary>
            /// Gets the value this descriptor refers to from the parent message.
            /// </summary>
            /// <param name="parent">An instance of a DeleteBlockedLink message.</param>
            /// <returns>The value of the field referenced by this descriptor from the passed DeleteBlockedLink instance</returns>
            public override PortLabel GetValue(object parent) {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(DeleteBlockedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteBlockedLinkRequest)parent).EponPort;
                }
                if ((parent != null) && typeof(DeleteBlockedLinkResponse).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteBlockedLinkResponse)parent).EponPort;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value this descriptor refers to in the parent message.
            /// </summary>
            /// <param name="parent">An instance of a DeleteBlockedLink message.</param>
            /// <param name="value">The value to set in the passed instance of a DeleteBlockedLink message.</param>
            public override void SetValue(object parent, PortLabel value) {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(DeleteBlockedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteBlockedLinkRequest)parent).EponPort = value;
                    return;
                }
                if ((parent != null) && typeof(DeleteBlockedLinkResponse).IsAssignableFrom(parent.GetType())) {
                    ((DeleteBlockedLinkResponse)parent).EponPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Auto-generated Field Descriptor for DeleteBlockedLink's LinkReg Field
        /// </summary>
        private sealed class LinkRegRequestFieldDescriptor : FieldDescriptor<MacAddress> {
            /// <summary>
            /// Name for field object
            /// </summary>
            public override string ShortName {
                get {
                    return "LinkReg";
                }
            }
            /// <summary>
            /// Long Name for field object
            /// </summary>
            public override string LongName {
                get {
                    return "Link Reg";
                }
            }
            /// <summary>
            /// Description for field object
            /// </summary>
            public override string Description {
                get {
                    return "Link to unblock";
                }
            }
            /// <summary>
            /// Gets the value this descriptor refers to from the parent message.
            /// </summary>
            /// <param name="parent">An instance of a DeleteBlockedLink message.</param>
            /// <returns>The value of the field referenced by this descriptor from the passed DeleteBlockedLink instance</returns>
            public override MacAddress GetValue(object parent) {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(DeleteBlockedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteBlockedLinkRequest)parent).LinkReg;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value this descriptor refers to in the parent message.
            /// </summary>
            /// <param name="parent">An instance of a DeleteBlockedLink message.</param>
            /// <param name="value">The value to set in the passed instance of a DeleteBlockedLink message.</param>
            public override void SetValue(object parent, MacAddress value) {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(DeleteBlockedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteBlockedLinkRequest)parent).LinkReg = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
