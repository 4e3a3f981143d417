using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This command gets and sets the loopback failsafe timeout value
    /// </summary>
    public sealed class SetLoopbackTimeoutRequest : PackableBase, IMessageRequest, IEquatable<SetLoopbackTimeoutRequest>
    {
        /// <summary>
        /// The timeout to apply, in units of 100 ms. For example, 600 means 60 seconds.
        /// </summary>
        private ushort timeout;

        /// <summary>
        /// Time to wait before automatically disabling loopback. Units of 100ms
        /// </summary>
        public ushort Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }


        /// <summary>
        /// Create a new instance of SetLoopbackTimeoutRequest
        /// </summary>
        public SetLoopbackTimeoutRequest()
        {
        
            // Defaults to zero when no value is given.
            timeout = 0;
        }
        
        /// <summary>
        /// Create a new instance of SetLoopbackTimeoutRequest all settable fields
        /// </summary>
        /// <param name="timeout">value for the Timeout</param>
        public SetLoopbackTimeoutRequest(ushort timeout)
        :this()
        {
            // Chains to the default constructor first, then overwrites the default.
            this.Timeout = timeout;
        }

        /// <summary>
        /// This must match SetLoopbackTimeoutDescriptor.MessageID, which is 3, and the ID of
        /// SetLoopbackTimeoutResponse.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0003; }
        }
        /// <summary>
        /// Send the SetLoopbackTimeoutRequest with default timeout and receive a SetLoopbackTimeoutResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <returns>Send result contains both the request and the response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Passes a fresh empty response for the communication layer to unpack the reply into.
            // The default timeout is used.
            return new SendResult(olt.Send(this, (IMessageResponse)new SetLoopbackTimeoutResponse()));        
        }

        /// <summary>
        /// Send the SetLoopbackTimeoutRequest message to the device and receive a SetLoopbackTimeoutResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <param name="timeout">time to wait for a response before aborting</param>
        /// <returns>Send result may contains both the request & response or may contain just the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the default send, but waits at most the given TimeSpan. The Response may be
            // null if no reply arrives.
            return new SendResult(olt.Send(this, (IMessageResponse)new SetLoopbackTimeoutResponse(), timeout));        
        }

        /// <summary>
        /// Send the SetLoopbackTimeoutRequest message to the device and receive a SetLoopbackTimeoutResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <param name="timeoutMs">time to wait for a response before aborting</param>
        /// <returns>Send result may contains both the request & response or may contain just the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, (IMessageResponse)new SetLoopbackTimeoutResponse(), timeoutMs));        
        }
        /// <summary>
        /// Check for equality with another instance of SetLoopbackTimeoutRequest
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(SetLoopbackTimeoutRequest other)
        {
            // A null argument is never equal. Otherwise equality depends only on Timeout.
            if (other == null) return false;
			return this.Timeout.Equals(other.Timeout);

        }

        /// <summary>
        /// Pack this SetLoopbackTimeoutRequest to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes 2 bytes, little-endian. This is the entire payload of the request.
            writer.Write(this.Timeout);
        }

        /// <summary>
        /// Unpack data from a stream to create a SetLoopbackTimeoutRequest
        /// </summary>
        /// <param name="reader">binary reader that has access to the packed data</param>
        public override void Unpack(BinaryReader reader)
        {
            // The mirror of Pack. It consumes exactly 2 bytes.
            this.Timeout = reader.ReadUInt16();
        }

        /// <summary>
        /// Get the unpacked size of this message. This value can be cached as messages are immutable.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // The size is fixed at 2 bytes, the one ushort field.
            int length = 0;
            length += 2;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public SetLoopbackTimeoutRequest Clone()
        {
            // Copying the value-type Timeout is a complete deep copy.
            SetLoopbackTimeoutRequest copy = new SetLoopbackTimeoutRequest();
			copy.Timeout = this.Timeout;

            return copy;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #region GET/SET converter

        /// <summary>
        /// The result of sending a set message request instance. Contains both the request and response
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Create a send result instance
            /// </summary>
            /// <param name="result">original send result</param>
            internal SendResult(SendMessageResponse result)
            :base(result)
            {
            }

            /// <summary>
            /// the request instance that was used to get this result. If send was unsuccessfull then this may be null
            /// </summary>
            public new SetLoopbackTimeoutRequest Request
            {
                // The cast is valid because only this class's Send methods construct a SendResult,
                // passing this request.
                get { return (SetLoopbackTimeoutRequest)base.Request; }
            }

            /// <summary>
            /// the response instance received from the device. If send was unsuccessfull then this may be null
            /// </summary>
            public new SetLoopbackTimeoutResponse Response
            {
                // The cast works because Send always supplies a SetLoopbackTimeoutResponse as the
                // reply holder.
                get { return (SetLoopbackTimeoutResponse)base.Response; }
            }
        }

        /// <summary>
        /// Create a GetLoopbackTimeoutResponse with the same sub-message fields as this SetLoopbackTimeoutRequest
        /// </summary>
        /// <returns>converted message</returns>
        public GetLoopbackTimeoutResponse ToGetResponse()
        {
            // Produces the get-response that would report the timeout this request sets.
            GetLoopbackTimeoutResponse source = new GetLoopbackTimeoutResponse();
            source.Timeout = this.Timeout;
			return source;
        }

        #endregion
    }
}
