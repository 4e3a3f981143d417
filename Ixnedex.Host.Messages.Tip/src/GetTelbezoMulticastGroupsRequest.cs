using System;
using System.IO;
using System.Linq;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request that asks the line terminal for the multicast groups on one subscriber-unit port.
    /// Its only field is the port, which is also the ID field the response must echo.
    /// </summary>
    public sealed class GetTelbezoMulticastGroupsRequest
        : PackableBase, IMessageRequest, IEquatable<GetTelbezoMulticastGroupsRequest>
    {
        #region Members

        private TelbezoOnuPortLabel targetPort;

        #endregion // Members
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// - Initializes TargetPort to a default value
        /// </remarks>
        public GetTelbezoMulticastGroupsRequest()
        {
            // The port is never null, so Equals, Pack, Unpack and GetByteLength can use it without
            // null checks.
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// - Calls parameter-less constructor to assign default values
        /// - Uses properties to assign parameters without validation
        /// </remarks>
        public GetTelbezoMulticastGroupsRequest(
            TelbezoOnuPortLabel targetPort)
            : this()
        {
            // Goes through the property so a null argument throws ArgumentNullException here
            // rather than leaving the default port in place.
            this.TargetPort = targetPort;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {

                return targetPort;
            }
            set
            {
                // Rejecting null keeps the rule that TargetPort is always set; Pack and Equals
                // depend on it.
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
            }
        }

        #endregion Properties
        #region IMessagePart Implementation

        /// <summary>
        /// Get the Message ID for this message part
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This is the request ID; the matching response reports its own, separate response
                // ID.
                return (ushort)TipMessageType.GetTelbezoMulticastGroupsRequest;
            }
        }

        #endregion

        #region SendResult

        /// <summary>
        /// Result of an attempt to send a message
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            #region Constructors

            /// <summary>
            /// Constructor
            /// </summary>
            /// <remarks>
            /// This internal constructor initializes result to all failures.
            /// </remarks>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // When the send succeeds, the port in the reply must equal the port that was asked
                // for. A different port means the reply belongs to another exchange, so
                // construction throws rather than handing back a mismatched result. Failed sends
                // skip the check, because their response may not be filled in.
                if (this.IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            #endregion // Constructors

            #region Properties

            /// <summary>
            /// The request sent to the OLT
            /// </summary>
            public new GetTelbezoMulticastGroupsRequest Request
            {
                get
                {
                    // This cast holds because Send always passes this request as the request part.
                    return (GetTelbezoMulticastGroupsRequest)base.Request;
                }
            }

            /// <summary>
            /// The reponse received from the OLT
            /// </summary>
            public new GetTelbezoMulticastGroupsResponse Response
            {
                get
                {
                    // This cast holds because every Send overload supplies a new
                    // GetTelbezoMulticastGroupsResponse to be filled in.
                    return (GetTelbezoMulticastGroupsResponse)base.Response;
                }
            }

            #endregion // Properties
        }

        #endregion SendResult
        #region Send Methods

        /// <summary>
        /// Send message to OLT and wait for response
        /// </summary>
        /// <param name="olt">Connection on which to send message</param>
        /// <returns>SendResult structure with values initialized to errors</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into, so no two
            // sends share response state.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsResponse()));
        }

        /// <summary>
        /// Send message to OLT and wait for response
        /// </summary>
        /// <param name="olt">Connection on which to send message</param>
        /// <param name="timeout">timeout for response</param>
        /// <returns>SendResult structure with values initialized to errors</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsResponse(), timeout));
        }

        /// <summary>
        /// Send message to OLT and wait for response
        /// </summary>
        /// <param name="olt">Connection on which to send message</param>
        /// <param name="timeoutMs">timeout for response specified in milliseconds</param>
        /// <returns>SendResult structure with values initialized to errors</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // This overload takes the same timeout in milliseconds instead of a TimeSpan.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastGroupsResponse(), timeoutMs));
        }

        #endregion Send Methods
        #region IEquatable Implementation

        /// <summary>Test for equality with another instance</summary>
        /// <param name="other">Instance to test for equality with this instance</param>
        /// <returns>True if all parameters are the same</returns>
        public bool Equals(GetTelbezoMulticastGroupsRequest other)
        {
            // Null compares unequal instead of throwing.
            if (other == null)
                return false;

            return
                this.TargetPort.Equals(other.TargetPort);
        }

        #endregion IEquatable Implementation
        #region Pack/Unpack Methods

        /// <summary>
        /// Serialize the contents of this message part using a binary writer
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize data</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is just the packed port, so its length must match GetByteLength.
            this.TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpack the contents of this message part using a binary reader
        /// </summary>
        /// <param name="reader">BinaryReader to supply serialized data</param>
        public override void Unpack(BinaryReader reader)
        {
            // The bytes are read into the existing port object in place, so the request keeps its
            // instance.
            this.TargetPort.Unpack(reader);
        }

        #endregion Pack/Unpack Methods
        #region IHasByteLength Implementation

        /// <summary>
        /// The number of bytes when this object is serialized.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;

            bytes += this.TargetPort.GetByteLength();

            return bytes;
        }

        #endregion // IHasByteLength Implementation
        #region Clone

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public GetTelbezoMulticastGroupsRequest Clone()
        {
            var outObj = new GetTelbezoMulticastGroupsRequest();

            // The port is cloned so the copy and the original can be changed separately.
            outObj.TargetPort = this.TargetPort.Clone();

            return outObj;
        }

        /// <summary>Create a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Clone
    }
}
