using System;
using System.IO;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message class for Tip Get ONU port ingress policing request messages
    /// </summary>
    public sealed class GetOnuPortIngressPolicingRequest : PackableBase, IMessageRequest, IEquatable<GetOnuPortIngressPolicingRequest>
    {
        #region Fields
        private PortLabel onuPort;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance of the GetOnuPortIngressPolicingRequest class
        /// </summary>
        public GetOnuPortIngressPolicingRequest()
        {
            // The port label is built in place, not null, because Unpack fills this same instance.
            onuPort = new PortLabel();
        }

        /// <overloads>
        /// Creates a new instance of the GetOnuPortIngressPolicingRequest class
        /// </overloads>
        /// <summary>
        /// Creates a new instance of the GetOnuPortIngressPolicingRequest class and initializes the messages fields
        /// </summary>
        /// <param name="onuPort">The initial value of onuPort</param>
        public GetOnuPortIngressPolicingRequest(PortLabel onuPort): this()
        {
            // Goes through the setter so a null argument throws instead of being stored.
            this.OnuPort = onuPort;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesses the underlying onuPort field
        /// </summary>
        /// <value>The value of the onuPort field</value>
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // Equals, Pack, Clone and ToSetResponse dereference OnuPort without checking, so
                // null is refused here.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onuPort = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the message ID of this message part
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 203; } }

        #region Network Send Methods
        /// <overloads>
        /// Sends this message to an OLT and waits for a response
        /// </overloads>
        /// <summary>
        /// Sends this message to an OLT using the default timeout and waits for a response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending the message</param>
        /// <returns>A SendResult object containing the result of the send operation</returns>
        /// <remarks>In the case of an error, the returned SendResult's Error field will be non-null</remarks>
        public SendResult Send(OltCommunication olt)
        {
            // The new response is the object the reply is unpacked into; SendResult then checks
            // that its port matches this request.
            return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse()));
        }
        /// <summary>
        /// Sends this message to an OLT using the supplied timeout and waits for a response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending the message</param>
        /// <param name="timeout">A TimeSpan representing the send timeout to use</param>
        /// <returns>A SendResult object containing the result of the send operation</returns>
        /// <remarks>In the case of an error, the returned SendResult's Error field will be non-null</remarks>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse(), timeout));
        }
        /// <summary>
        /// Sends this message to an OLT using the supplied timeout and waits for a response
        /// </summary>
        /// <param name="olt">The OltCommunication instance to use for sending the message</param>
        /// <param name="timeoutMs">An integer representing the send timeout to use, in milliseconds</param>
        /// <returns>A SendResult object containing the result of the send operation</returns>
        /// <remarks>In the case of an error, the returned SendResult's Error field will be non-null</remarks>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse(), timeoutMs));
        }
        #endregion

        /// <summary>
        /// Determines if this message is identical to another message
        /// </summary>
        /// <param name="other">The message to compare to this instance</param>
        /// <returns>True if the value of the supplied message is equal to this message, otherwise false</returns>
        /// <remarks>A null reference is never equal to an instance</remarks>
        public bool Equals(GetOnuPortIngressPolicingRequest other)
        {
            // A null other gives false instead of a NullReferenceException.
            if (other == null)
            {
                return false;
            }
            else
            {
                return
                    this.OnuPort.Equals(other.OnuPort);
            }
        }

        /// <summary>
        /// Packs this request into binary
        /// </summary>
        /// <param name="writer">The writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is only the port label, so its byte length equals the label's own
            // length.
            this.OnuPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks this request from binary
        /// </summary>
        /// <param name="reader">The reader to read the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacked in place into the existing label rather than replaced.
            this.OnuPort.Unpack(reader);
        }

        /// <summary>
        /// Determines the byte length of an unpacked request
        /// </summary>
        /// <returns>The number of bytes in this request</returns>
        public int GetByteLength()
        {
            int length = 0;
            length += this.OnuPort.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a deep copy of this request
        /// </summary>
        /// <returns>A new GetOnuPortIngressPolicingRequest instance that contains the same values as this instance</returns>
        public GetOnuPortIngressPolicingRequest Clone()
        {
            var copy = new GetOnuPortIngressPolicingRequest();
            
            // Cloned so edits to the copy leave this request's label unchanged.
            copy.OnuPort = this.OnuPort.Clone();

            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Constructs a response for the corresponding set message with the same top level fields
        /// </summary>
        /// <returns>SetOnuPortIngressPolicingResponse</returns>
        public SetOnuPortIngressPolicingResponse ToSetResponse()
        {
            // The get request and set response share only the port, so that is the only field
            // carried across.
            var response = new SetOnuPortIngressPolicingResponse();

            response.OnuPort = this.OnuPort.Clone();

            return response;
        }

        /// <summary>
        /// The result of a send operation with this message
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A reply for another port raises IDFieldMismatchException instead of being
                // returned as a success; the check runs only on success.
                if (this.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
                }
            }

            /// <summary>
            /// Gets the message that was used for this send operation
            /// </summary>
            public new GetOnuPortIngressPolicingRequest Request
            { get { return (GetOnuPortIngressPolicingRequest)base.Request; } }

            /// <summary>
            /// Gets the response to the send operation
            /// </summary>
            public new GetOnuPortIngressPolicingResponse Response
            { get { return (GetOnuPortIngressPolicingResponse)base.Response; } }
        }
    }
}
