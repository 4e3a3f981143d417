using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Port Auto Negotiation Capabilities
    /// </summary>
    public
    sealed class GetPortAutoNegotiationCapabilitiesRequest : PackableBase, IMessageRequest, IEquatable<GetPortAutoNegotiationCapabilitiesRequest>
    {
        #region Fields
        /// <summary>
        /// Never null after construction, because the setter rejects null. Pack, Unpack and
        /// GetByteLength depend on this.
        /// </summary>
        private PortLabel onuPort;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new get port auto negotiation capabilities request object
        /// </summary>
        public
        GetPortAutoNegotiationCapabilitiesRequest()
        {
            // A port is created up front so that Unpack can fill it in place on an object built
            // with the parameterless constructor.
            onuPort = new PortLabel();
        }
        /// <summary>
        /// Creates a new get port auto negotiation capabilities request object
        /// </summary>
        /// <param name="onuPort">ONU port to manage</param>
        public
        GetPortAutoNegotiationCapabilitiesRequest(PortLabel onuPort) : this()
        {
            // Goes through the property so that a null argument throws ArgumentNullException
            // instead of storing null.
            OnuPort = onuPort;
        }
        #endregion
        #region Properties
        /// <summary>
        /// ONU port to manage
        /// </summary>
        public
        PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (((object)value) == null) throw new ArgumentNullException();
                onuPort = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns the ID value to be sent to an NGPON MDC.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 128; } }
        #region IMessageRequest Methods
        /// <summary>
        /// Sends the request and gets the matching response with the default timeout
        /// </summary>
        /// <param name="olt">OLT that makes the request</param>
        /// <returns>Result object containing the request, response and whether the response timed out</returns>
        public
        SendResult Send(OltCommunication olt)
        {
            // A new empty response is passed in for the framework to fill. SendResult then checks
            // that the reply is for the same port.
            return new SendResult(olt.Send(this, new GetPortAutoNegotiationCapabilitiesResponse()));
        }

        /// <summary>
        /// Sends the request and gets the matching response with a user specified timeout
        /// </summary>
        /// <param name="olt">OLT that makes the request</param>
        /// <param name="timeout">Amount of time before timing out</param>
        /// <returns>Result object containing the request, response and whether the response timed out</returns>
        public
        SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPortAutoNegotiationCapabilitiesResponse(), timeout));
        }

        /// <summary>
        /// Sends the request and gets the matching response with a user specified timeout in ms
        /// </summary>
        /// <param name="olt">OLT that makes the request</param>
        /// <param name="timeoutMs">Amount of time before timing out (in milliseconds)</param>
        /// <returns>Result object containing the request, response and whether the response timed out</returns>
        public
        SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPortAutoNegotiationCapabilitiesResponse(), timeoutMs));
        }
        /// <summary>
        /// Class that contains the result of sending this request to an olt
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Throws IDFieldMismatchException when a successful reply names a different OnuPort
            /// than the request. Failed or timed-out results skip the check, so Response may be
            /// unset there.
            /// </summary>
            internal
            SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort)) throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
            }
            /// <summary>
            /// The request that was sent
            /// </summary>
            new public GetPortAutoNegotiationCapabilitiesRequest Request { get { return (GetPortAutoNegotiationCapabilitiesRequest)base.Request; } }
            /// <summary>
            /// The response to the request that was sent
            /// </summary>
            new public GetPortAutoNegotiationCapabilitiesResponse Response { get { return (GetPortAutoNegotiationCapabilitiesResponse)base.Response; } }
        }
        #endregion
        #region IBytePackable Methods
        /// <summary>
        /// Determines if this object is equal to another object
        /// </summary>
        /// <param name="other">Other object to compare to</param>
        /// <returns>True if both objects are equal, otherwise false</returns>
        public
        bool Equals(GetPortAutoNegotiationCapabilitiesRequest other)
        {
            if (((object)other) == null) return false;
            // The only field, so equality depends entirely on PortLabel.Equals.
            return OnuPort.Equals(other.OnuPort);
        }

        /// <summary>
        /// Pack this object into the provided <see cref="System.IO.BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack this object into.</param>
        public
        override void Pack(BinaryWriter writer)
        {
            // The packed request is only the port label, and its length comes from
            // PortLabel.GetByteLength.
            OnuPort.Pack(writer);
        }

        /// <summary>
        /// Unpack this object from the provided <see cref="System.IO.BinaryReader"/>
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack this object from.</param>
        public
        override void Unpack(BinaryReader reader)
        {
            // Reads into the existing PortLabel instance instead of replacing it, so references
            // held to OnuPort see the new value.
            OnuPort.Unpack(reader);
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this object when packed
        /// </summary>
        /// <returns>The length of this object when packed</returns>
        public
        int GetByteLength()
        {
            var length = 0;
            length += OnuPort.GetByteLength();
            return length;
        }

        #endregion
        #region ICloneable Methods

        /// <summary>
        /// Creates a shallow copy of this object
        /// </summary>
        /// <returns>A shallow copy of this object</returns>
        public
        GetPortAutoNegotiationCapabilitiesRequest Clone()
        {
            // The summary says shallow copy, but the port is cloned, so the copy does not share
            // the PortLabel with the original.
            var gpancr = new GetPortAutoNegotiationCapabilitiesRequest();
            gpancr.OnuPort = OnuPort.Clone();
            return gpancr;
        }
        object System.ICloneable.Clone() { return Clone(); }
        #endregion
        /// <summary>
        /// Creates a <see cref="Ixnedex.Host.Messages.Tip.SetPortAutoNegotiationCapabilitiesResponse"/> from this request, setting all corresponding fields
        /// </summary>
        /// <returns>New <see cref="Ixnedex.Host.Messages.Tip.SetPortAutoNegotiationCapabilitiesResponse"/> with corresponding fields set</returns>
        public
        SetPortAutoNegotiationCapabilitiesResponse ToSetResponse()
        {
            // Only the port is carried over. The Set response gets no capability values from a Get
            // request, because the request has none.
            var spancr = new SetPortAutoNegotiationCapabilitiesResponse();
            spancr.OnuPort = this.OnuPort.Clone();
            return spancr;
        }
    }
}
