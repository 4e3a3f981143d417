using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the GetOnuDownstreamBroadcastQueue request
    /// </summary>
    public sealed class GetOnuDownstreamBroadcastQueueRequest
        : PackableBase, MessageFramework.IMessageRequest, IEquatable<GetOnuDownstreamBroadcastQueueRequest>

    {
        /// <summary>
        /// Creates an empty request
        /// </summary>
        public GetOnuDownstreamBroadcastQueueRequest()
            : base()
        {
            // Starts with a fresh MacAddress so OnuMac is never null, and Pack, Unpack, Equals and
            // Clone can call into it without checking.
            onuMac = new MacAddress();
        }

        /// <summary>
        /// Creates a message by setting all initial fields to known values.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac) : this()
        {
            OnuMac = onuMac;
        }

        private MacAddress onuMac;

        /// <summary>
        /// An ONU MAC address.  This is the device to configure.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            // Null is rejected because every member dereferences OnuMac without a check.
            set { if (value == null) throw new System.ArgumentNullException(); onuMac = value; }
        }

        /// <summary>
        /// The response and the descriptor share ID 151; the Set pair uses 152.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID
        { get { return 151; } }

        /// <summary>
        /// Sends a GetOnuDownstreamBroadcastQueue request to an OLT, and returns the result.  This method blocks until either
        /// Receive receives a response that matches the request, or the default timeout elapses.
        /// </summary>
        /// <param name="olt">The connection to the OLT that will receive the command</param>
        /// <returns>An object that represents the response of the command.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // An empty response is handed to the connection to be filled in. SendResult then
            // checks that its ID field matches the request.
            return new SendResult(olt.Send(this, new GetOnuDownstreamBroadcastQueueResponse()));
        }

        /// <summary>
        /// Sends a GetOnuDownstreamBroadcastQueue request to an OLT, and returns the result.  This method blocks until either
        /// Receive receives a response that matches the request, or the given timeout elapses.
        /// </summary>
        /// <param name="olt">The connection to the OLT that will receive the command</param>
        /// <param name="timeout">A value specifying how long to wait for a response</param>
        /// <returns>An object that represents the response of the command.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuDownstreamBroadcastQueueResponse(), timeout));
        }


        /// <summary>
        /// Sends a GetOnuDownstreamBroadcastQueue request to an OLT, and returns the result.  This method blocks until either
        /// Receive receives a response that matches the request, or the given timeout elapses.
        /// </summary>
        /// <param name="olt">The connection to the OLT that will receive the command</param>
        /// <param name="timeoutMs">The timeout, in milliseconds, to wait for a response</param>
        /// <returns>An object that represents the response of the command.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuDownstreamBroadcastQueueResponse(), timeoutMs));
        }

        #region IEquatable<GetOnuDownstreamBroadcastQueueRequest> Members

        /// <summary>
        /// Checks whether two GetOnuDownstreamBroadcastQueueRequest messages are equal
        /// </summary>
        public bool Equals(GetOnuDownstreamBroadcastQueueRequest other)
        {
            if (other == null) return false;
            // OnuMac is the only field, so it alone decides equality.
            return this.OnuMac.Equals(other.OnuMac)
                ;
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the contents of this message into a byte array
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire layout is the MAC and nothing else. GetByteLength must stay in step with
            // this.
            OnuMac.Pack(writer);
        }

        /// <summary>
        /// Repopulates the contents of this message from a byte array
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Fills the existing MacAddress in place instead of replacing it.
            OnuMac.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Returns the packed length, in bytes, of this message.
        /// </summary>
        /// <returns>The byte length of this packet when Pack is called</returns>
        public int GetByteLength()
        {
            var result = 0;
            // Six bytes, matching what Pack writes for OnuMac.
            result += 6; //OnuMac
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns></returns>
        public GetOnuDownstreamBroadcastQueueRequest Clone()
        {
            var result = new GetOnuDownstreamBroadcastQueueRequest();
            // The MAC is cloned so the copy and this message do not share one MacAddress instance.
            result.OnuMac = OnuMac.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Create an equivalent response message.
        /// </summary>
        /// <returns>A new SetOnuDownstreamBroadcastQueueResponse message</returns>
        public SetOnuDownstreamBroadcastQueueResponse ToSetResponse()
        {
            // Both messages carry only the MAC, so copying it gives a complete Set response. The
            // descriptor's converter to message 152 calls this.
            var result = new SetOnuDownstreamBroadcastQueueResponse();
            result.OnuMac = this.OnuMac.Clone();
            return result;
        }


        /// <summary>
        /// Object that contains the response of the GetOnuDownstreamBroadcastQueue, and the original request
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Only a successful send is checked. If the reply names a different OnuMac, the
                // constructor throws IDFieldMismatchException, so a caller never receives a result
                // that pairs this request with another ONU's reply.
                if (IsSuccess)
                {
                    // make sure ID fields are correct
                    if (!Request.OnuMac.Equals(Response.OnuMac))
                        throw new MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }

            /// <summary>
            /// The GetOnuDownstreamBroadcastQueue request that generated this response.
            /// </summary>
            public new GetOnuDownstreamBroadcastQueueRequest Request
            {
                // The cast holds because Send builds every SendResult from this request type and a
                // GetOnuDownstreamBroadcastQueueResponse.
                get { return (GetOnuDownstreamBroadcastQueueRequest)base.Request; }
            }

            /// <summary>
            /// The GetOnuDownstreamBroadcastQueue response that this object represents.
            /// </summary>
            public new GetOnuDownstreamBroadcastQueueResponse Response
            {
                get { return (GetOnuDownstreamBroadcastQueueResponse)base.Response; }
            }
        }
    }
}
