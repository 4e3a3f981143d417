using System;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Shared;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// M->O Request
    /// Get the current registration mode for an OLT optical interface
    /// </summary>
    /// <responseType>Ixnedex.Host.Messages.Tip.GetOltMpcpRegistrationGateModeResponse</responseType>
    /// <replyMessageID>0x188</replyMessageID>
    public sealed class GetOltMpcpRegistrationGateModeRequest : PackableBase, IMessageRequest, IEquatable<GetOltMpcpRegistrationGateModeRequest>
    {
        /// <summary>
        /// The port is the only payload, so it is both the wire content and the ID that the reply
        /// must echo.
        /// </summary>
        private PortLabel port;

        /// <summary>
        /// Create a new GetOltMpcpRegistrationGateModeRequest message
        /// </summary>
        public GetOltMpcpRegistrationGateModeRequest()
        {
            this.port = new PortLabel();

        }
        /// <summary>
        /// Create a new GetOltMpcpRegistrationGateModeRequest message
        /// </summary>
        /// <param name="port">Target OLT optical interface</param>
        public GetOltMpcpRegistrationGateModeRequest(PortLabel port) : this()
        {
            // Goes through the Port setter, so a null port throws here just as a later assignment
            // would.
            Port = port;
        }
        /// <summary>
        /// Target OLT optical interface
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // Null is refused so Pack, Equals and Clone can use the port without checks.
                if (value == null) { throw new ArgumentNullException(); }
                this.port = value;
            }
        }

        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            // Message ID 390; the replyMessageID tag above gives 0x188, which is 392 in decimal, a
            // different number from this one.
            get { return 390; }
        }
        #endregion
        /// <summary>
        /// Send this request to the OLT and get back a the response 
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <returns>Results of sending the request</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltMpcpRegistrationGateModeResponse()));
        }
        /// <summary>
        ///  Send this request to the OLT and get back a the response 
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeout">timeout value to wait before giving up</param>
        /// <returns>Results of sending the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltMpcpRegistrationGateModeResponse(), timeout));
        }
        /// <summary>
        ///  Send this request to the OLT and get back a the response 
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        /// <param name="timeoutMs">Timeout value in ms to wait before giving up</param>
        /// <returns>Results of sending the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltMpcpRegistrationGateModeResponse(), timeoutMs));
        }

        #region IEquatable<GetOltMpcpRegistrationGateModeRequest> Members
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(GetOltMpcpRegistrationGateModeRequest other)
        {
            if (other == null) { return false; }

            return this.Port.Equals(other.Port);
        }
        #endregion

        #region PackableBase Members
        /// <summary>
        /// Writes a packed binary representation of this object to the specified binary writer.
        /// </summary>
        /// <param name="writer">The writer into which the binary data of this object will be written.</param>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        /// <summary>
        /// Loads the structured data of this object from its packed binary representation in the
        /// specified binary reader.
        /// </summary>
        /// <param name="reader">The reader from which the binary data of this object will be read.</param>
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        public int GetByteLength()
        {
            int result = 0;
            // Length depends wholly on the port label's own size, unlike the bridging request,
            // which hard-codes the link's 6 bytes.
            result += Port.GetByteLength();

            return result;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Create a copy of this object
        /// </summary>
        /// <returns>a copy of this object</returns>
        public GetOltMpcpRegistrationGateModeRequest Clone()
        {
            GetOltMpcpRegistrationGateModeRequest clone = new GetOltMpcpRegistrationGateModeRequest();
            clone.Port = Port.Clone();
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// casting function for IMessageRequest to its API response
        /// </summary>
        /// <returns>Response Message converted from request message</returns>
        public SetOltMpcpRegistrationGateModeResponse ToSetResponse()
        {
            SetOltMpcpRegistrationGateModeResponse clone = new SetOltMpcpRegistrationGateModeResponse();
            clone.Port = Port.Clone();
            return clone;
        }

        /// <summary>
        /// Set function for IMessageRequest send result type
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply must name the requested port; a mismatch throws
                // IDFieldMismatchException instead of handing back another port's gate mode.
                if (IsSuccess && !this.Request.Port.Equals(Response.Port))
                { throw new IDFieldMismatchException("ID field mismatch! Port value was " + this.Request.Port + ", is now " + Response.Port); }
            }
            /// <summary>
            /// Get function for IMessageRequest response
            /// </summary>
            public new GetOltMpcpRegistrationGateModeRequest Request { get { return (GetOltMpcpRegistrationGateModeRequest)base.Request; } }
            /// <summary>
            /// Get function for Response
            /// </summary>
            public new GetOltMpcpRegistrationGateModeResponse Response { get { return (GetOltMpcpRegistrationGateModeResponse)base.Response; } }
        }
    }
}
