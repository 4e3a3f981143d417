using System;
using System.IO;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///   Tip message SetFlowControlParameters.
    /// </summary>
    public class SetFlowControlParametersRequest : GetFlowControlParametersResponseBase, IMessageRequest, IEquatable<SetFlowControlParametersRequest>
    {
        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="SetFlowControlParametersRequest"/> class.
        /// </summary>
        public SetFlowControlParametersRequest()
        {
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="SetFlowControlParametersRequest"/> class.
        /// </summary>
        /// <param name="port">The target port.</param>
        /// <param name="queueSize">The queue size in bytes.</param>
        /// <param name="highWm">The high water mark as the percent of the queue size in use.</param>
        /// <param name="lowLm">The low water mark as the percent of the queue size in use.</param>
        public SetFlowControlParametersRequest(PortLabel port, ushort queueSize, ushort highWm, ushort lowLm)
            : this()
        {
            // Each setter raises its own change notification, so this constructor may raise up to
            // four, in this order.
            Port = port;
            QueueSize = queueSize;
            HighWm = highWm;
            LowLm = lowLm;
        }


#region IMessagePart Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        ushort IMessagePart.MessageID
        {
            // Request and response share this ID; the paired get messages use 0x000E.
            get { return 0x000F; }
        }

#endregion

#region Send Methods

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The reply is unpacked into the fresh response object. The result constructor throws
            // if a successful reply names a different Port.
            return new SendResult(olt.Send(this, new SetFlowControlParametersResponse()));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // An ID mismatch has already thrown inside TrySend; this call adds the throw for
            // failed sends.
            SendResult result = this.TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeout">maximum time to wait for a response.</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload except that the wait is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new SetFlowControlParametersResponse(), timeout));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeout">maximum time to wait for a response.</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeoutMs">maximum time to wait for a response in milliseconds.</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new SetFlowControlParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeoutMs">maximum time to wait for a response in milliseconds.</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }
#endregion


#region SendResult Properties

        /// <summary>
        ///   Container object for both the <see cref="SendResult"/> and an
        ///   instance of <see cref="SetFlowControlParametersResponse"/>.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            ///   Internal constructor.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful reply is checked, since a failed send may have no response. A
                // reply for another port throws even through TrySend.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            ///   Gets the request message that was sent.
            /// </summary>
            public new SetFlowControlParametersRequest Request
            {
                // The cast holds because TrySend always passes this request.
                get { return (SetFlowControlParametersRequest)base.Request; }
            }

            /// <summary>
            ///   Gets the response returned.
            /// </summary>
            public new SetFlowControlParametersResponse Response
            {
                // The cast holds because TrySend always supplies a
                // SetFlowControlParametersResponse.
                get { return (SetFlowControlParametersResponse)base.Response; }
            }
        }
#endregion

#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(SetFlowControlParametersRequest other)
        {
            // The object cast avoids any overloaded equality operator; the comparison is delegated
            // because this class declares no fields.
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Packs exactly the get-response layout: port, queue size, then high and low marks.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public override int GetByteLength()
        {
            // No fields of its own, so the length equals the base length.
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        public SetFlowControlParametersRequest Clone()
        {
            SetFlowControlParametersRequest clone = new SetFlowControlParametersRequest();
            // Port is cloned so the copy does not share a PortLabel instance; the three ushort
            // values copy by value.
            clone.Port = Port.Clone();
            clone.QueueSize = QueueSize;
            clone.HighWm = HighWm;
            clone.LowLm = LowLm;
            return clone;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        /// <summary>
        /// Builds the get response matching this set request, with the port cloned and the numeric
        /// limits copied unchanged.
        /// </summary>
        public GetFlowControlParametersResponse ToGetResponse()
        {
            GetFlowControlParametersResponse response = new GetFlowControlParametersResponse();
            response.Port = Port.Clone();
            response.QueueSize = QueueSize;
            response.HighWm = HighWm;
            response.LowLm = LowLm;
            return response;
        }
    }
}
