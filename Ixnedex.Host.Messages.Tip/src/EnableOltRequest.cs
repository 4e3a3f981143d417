using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Enable an OLT
    /// </summary>
    public sealed class EnableOltRequest : PackableBase, IMessageRequest, IEquatable<EnableOltRequest>
    {///This message has no fields.

        /// <summary>
        /// Create a new instance of EnableOltRequest
        /// </summary>
        public EnableOltRequest()
        {
        }
        

        ushort IMessagePart.MessageID
        {
            // Shares ID 0x0008 with EnableOltResponse and EnableOltDescriptor.
            get { return 0x0008; }
        }
        /// <summary>
        /// Send the EnableOltRequest with default timeout and receive a EnableOltResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <returns>Send result contains both the request and the response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Unlike reset, this request expects a reply. An empty EnableOltResponse is supplied
            // to receive it.
            return new SendResult(olt.Send(this, (IMessageResponse)new EnableOltResponse()));        
        }

        /// <summary>
        /// Send the EnableOltRequest message to the device and receive a EnableOltResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <param name="timeout">time to wait for a response before aborting</param>
        /// <returns>Send result may contains both the request & response or may contain just the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Waits at most the given TimeSpan. If no reply arrives, the Response may be null.
            return new SendResult(olt.Send(this, (IMessageResponse)new EnableOltResponse(), timeout));        
        }

        /// <summary>
        /// Send the EnableOltRequest message to the device and receive a EnableOltResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <param name="timeoutMs">time to wait for a response before aborting</param>
        /// <returns>Send result may contains both the request & response or may contain just the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, (IMessageResponse)new EnableOltResponse(), timeoutMs));        
        }
        /// <summary>
        /// Check for equality with another instance of EnableOltRequest
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(EnableOltRequest other)
        {
            // The message has no fields, so any two non-null instances are equal.
            if (other == null) return false;
			return true;

        }

        /// <summary>
        /// Pack this EnableOltRequest to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack data from a stream to create a EnableOltRequest
        /// </summary>
        /// <param name="reader">binary reader that has access to the packed data</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Get the unpacked size of this message. This value can be cached as messages are immutable.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // Zero bytes. The message ID alone carries the command.
            int length = 0;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public EnableOltRequest Clone()
        {
            // There is no state to copy, so a new instance is a full copy.
            EnableOltRequest copy = new EnableOltRequest();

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
        #region Converters

        /// <summary>
        /// The result of sending a message request instance. Contains both the request and response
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
            public new EnableOltRequest Request
            {
                // The cast is valid because only this class's Send methods construct this result,
                // passing this request.
                get { return (EnableOltRequest)base.Request; }
            }

            /// <summary>
            /// the response instance received from the device. If send was unsuccessfull then this may be null
            /// </summary>
            public new EnableOltResponse Response
            {
                // The cast works because Send always supplies an EnableOltResponse as the reply
                // holder.
                get { return (EnableOltResponse)base.Response; }
            }
        }
        #endregion
    }
}
