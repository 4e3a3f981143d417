using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Gathers information about an OLT
    /// </summary>
    public sealed class GetOltInformationRequest : PackableBase, IMessageRequest, IEquatable<GetOltInformationRequest>
    {///This message has no fields.

        /// <summary>
        /// Create a new instance of GetOltInformationRequest
        /// </summary>
        public GetOltInformationRequest()
        {
        }
        

        /// <summary>
        /// Shares ID 0x0007 with GetOltInformationResponse, so the reply is matched to this
        /// request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0007; }
        }
        /// <summary>
        /// Send the GetOltInformationRequest with default timeout and receive a GetOltInformationResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <returns>Send result contains both the request and the response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response is passed in to receive the unpacked OltInfo. The default timeout
            // is used.
            return new SendResult(olt.Send(this, (IMessageResponse)new GetOltInformationResponse()));        
        }

        /// <summary>
        /// Send the GetOltInformationRequest message to the device and receive a GetOltInformationResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <param name="timeout">time to wait for a response before aborting</param>
        /// <returns>Send result may contains both the request & response or may contain just the request</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Waits at most the given TimeSpan. If no reply arrives, the Response may be null.
            return new SendResult(olt.Send(this, (IMessageResponse)new GetOltInformationResponse(), timeout));        
        }

        /// <summary>
        /// Send the GetOltInformationRequest message to the device and receive a GetOltInformationResponse response
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <param name="timeoutMs">time to wait for a response before aborting</param>
        /// <returns>Send result may contains both the request & response or may contain just the request</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, (IMessageResponse)new GetOltInformationResponse(), timeoutMs));        
        }
        /// <summary>
        /// Check for equality with another instance of GetOltInformationRequest
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(GetOltInformationRequest other)
        {
            // The message has no fields, so any two non-null instances are equal.
            if (other == null) return false;
			return true;

        }

        /// <summary>
        /// Pack this GetOltInformationRequest to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack data from a stream to create a GetOltInformationRequest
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
            // Zero bytes. Only the message ID identifies the request.
            int length = 0;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public GetOltInformationRequest Clone()
        {
            // There is no state to copy, so a new instance is a full copy.
            GetOltInformationRequest copy = new GetOltInformationRequest();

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
            public new GetOltInformationRequest Request
            {
                // The cast is valid because only this class's Send methods construct this result,
                // passing this request.
                get { return (GetOltInformationRequest)base.Request; }
            }

            /// <summary>
            /// the response instance received from the device. If send was unsuccessfull then this may be null
            /// </summary>
            public new GetOltInformationResponse Response
            {
                // The cast works because Send always supplies a GetOltInformationResponse as the
                // reply holder.
                get { return (GetOltInformationResponse)base.Response; }
            }
        }
        #endregion
    }
}
