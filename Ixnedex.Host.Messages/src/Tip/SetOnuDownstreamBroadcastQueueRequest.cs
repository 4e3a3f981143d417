using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Packable/Unpackable object for FMC SetOnuDownstreamBroadcastQueueRequest messages.
    /// </summary>
    public class SetOnuDownstreamBroadcastQueueRequest : GetOnuDownstreamBroadcastQueueResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOnuDownstreamBroadcastQueueRequest>
    {
        #region Ctors
        /// <summary>
        /// Create a new instance of the SetOnuDownstreamBroadcastQueueRequest object
        /// </summary>
        public SetOnuDownstreamBroadcastQueueRequest()
        {

        }

        /// <summary>
        /// Create a new instance of the SetOnuDownstreamBroadcastQueueRequest object
        /// </summary>
        /// <param name="onuMac">OnuMac</param>
        /// <param name="queues">Queues</param>
        public SetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac, IEnumerable<Byte> queues)
            : this()
        {
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        /// <summary>
        /// Create a new instance of the SetOnuDownstreamBroadcastQueueRequest object
        /// </summary>
        /// <param name="onuMac">OnuMac</param>
        /// <param name="queues">Queues</param>
        public SetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac, params Byte[] queues)
            : this()
        {
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Gets this messages ID number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The response uses the same ID 152; the Get pair uses 151.
            get { return 152; }
        }

        #endregion
        #region TrySend
        /// <summary>
        /// Transmits the message on the given OltCommunication. Will not throw protocol exceptions.
        /// </summary>
        /// <param name="olt">The OltCommunications object to send on.</param>
        /// <returns>The Response</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Passes a fresh response object for the reply to be unpacked into; protocol errors
            // stay inside the SendResult and are not thrown.
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse()));
        }
        #endregion

        #region Send
        /// <summary>
        /// Transmits the message on the given OltCommunication.
        /// </summary>
        /// <param name="olt">The OltCommunications object to send on.</param>
        /// <returns>The Response</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Same as TrySend, except that error results are raised as exceptions.
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region TrySend - System.TimeSpan
        /// <summary>
        /// Transmits the message on the given OltCommunication. Will not throw protocol exceptions.
        /// </summary>
        /// <param name="olt">The OltCommunications object to send on.</param>
        /// <param name="timeout">How long to wait for the response.</param>
        /// <returns>The Response</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse(), timeout));
        }
        #endregion

        #region Send - System.TimeSpan
        /// <summary>
        /// Transmits the message on the given OltCommunication.
        /// </summary>
        /// <param name="olt">The OltCommunications object to send on.</param>
        /// <param name="timeout">How long to wait for the response.</param>
        /// <returns>The Response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region TrySend - int
        /// <summary>
        /// Transmits the message on the given OltCommunication. Will not throw protocol exceptions.
        /// </summary>
        /// <param name="olt">The OltCommunications object to send on.</param>
        /// <param name="timeoutMs">How long to wait for the response (in milliseconds).</param>
        /// <returns>The Response</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {

            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse(), timeoutMs));
        }
        #endregion

        #region Send - int
        /// <summary>
        /// Transmits the message on the given OltCommunication.
        /// </summary>
        /// <param name="olt">The OltCommunications object to send on.</param>
        /// <param name="timeoutMs">How long to wait for the response (in milliseconds).</param>
        /// <returns>The Response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<SetOnuDownstreamBroadcastQueueRequest> Members

        /// <summary>
        /// Compare this SetOnuDownstreamBroadcastQueueRequest to another.
        /// </summary>
        /// <param name="other">The SetOnuDownstreamBroadcastQueueRequest to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(SetOnuDownstreamBroadcastQueueRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the SetOnuDownstreamBroadcastQueueRequest to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the SetOnuDownstreamBroadcastQueueRequest from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the SetOnuDownstreamBroadcastQueueRequest when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone this SetOnuDownstreamBroadcastQueueRequest.
        /// </summary>
        /// <returns>A copy of this SetOnuDownstreamBroadcastQueueRequest.</returns>
        public SetOnuDownstreamBroadcastQueueRequest Clone()
        {
            SetOnuDownstreamBroadcastQueueRequest result = new SetOnuDownstreamBroadcastQueueRequest();
            result.OnuMac = this.OnuMac.Clone();
            // The cast is needed because Clone returns an untyped object; the setter accepts the
            // copy because its bounds match the new list's bounds.
            result.Queues = (BoundedList<Byte>)this.Queues.Clone();

            return result;
        }

        /// <summary>
        /// Create a copy of this SetOnuDownstreamBroadcastQueueRequest.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region ToMessageObjectMethods

        /// <summary>
        /// Convert this request message object into a response object of type GetOnuDownstreamBroadcastQueueResponse.
        /// </summary>
        /// <returns>An equivalent response object for this object.</returns>
        public GetOnuDownstreamBroadcastQueueResponse ToGetResponse()
        {
            GetOnuDownstreamBroadcastQueueResponse result = new GetOnuDownstreamBroadcastQueueResponse();

            result.OnuMac = this.OnuMac.Clone();
            // The Get response's list must have the same bounds as this one, or the Queues setter
            // throws ArgumentException.
            result.Queues = (BoundedList<Byte>)this.Queues.Clone();

            return result;
        }

        #endregion ToMessageObjectMethods
        #region Send Result
        /// <summary>
        /// The result of the Send
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The MAC is checked only on success; a reply for a different ONU than the one
                // requested throws here, when the result is built.
                if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
                }
            }

            /// <summary>
            /// Gets the request.
            /// </summary>
            public new SetOnuDownstreamBroadcastQueueRequest Request
            {
                get
                {
                    // The cast holds because TrySend always sends this request type.
                    return (SetOnuDownstreamBroadcastQueueRequest)base.Request;
                }
            }

            /// <summary>
            /// Gets the response. Only has valid data when IsSuccess is true.
            /// </summary>
            public new SetOnuDownstreamBroadcastQueueResponse Response
            {
                get
                {
                    // This holds a SetOnuDownstreamBroadcastQueueResponse, because that is the
                    // type TrySend passes in for the reply.
                    return (SetOnuDownstreamBroadcastQueueResponse)base.Response;
                }
            }
        }
        #endregion

    }
}
