/*
 * Sends a 0x10C request for one target port over an OltCommunication link and wraps the outcome in
 * a SendResult that checks the reply. Each TrySend overload hands olt.Send this request and a
 * freshly created empty response to fill, optionally with a TimeSpan or millisecond timeout. Each
 * Send overload calls the matching TrySend and then ThrowErrorExceptions on the result.
 * Serialization, length and equality come unchanged from the base class, since this type adds no
 * fields of its own.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

using TIPStructures=Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 0x10C: it sends the target port and expects a
    /// GetTelbezoDownstreamRateLimitingResponse.
    /// </summary>
    public class GetTelbezoDownstreamRateLimitingRequest
        : GetTelbezoDownstreamRateLimitingRequestBase
        , IMessageRequest
        , ICloneable
    {
        public GetTelbezoDownstreamRateLimitingRequest()
            : base()
        {
        }
        
        /// <summary>
        /// Goes through the TargetPort setter, so a null port throws ArgumentNullException.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingRequest(TIPStructures.TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            this.TargetPort = targetPort;
        }
        
        #region Network Send method(s)
        /// <summary>
        /// Explicit interface member; 0x10C matches the response's MessageID and the descriptor's
        /// ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x10C;
            }
        }
        
        #region Non-blocking send methods
        /// <summary>
        /// Error results are returned rather than thrown, but the SendResult constructor can still
        /// throw IDFieldMismatchException on a successful reply with a different port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult( olt.Send(this, new GetTelbezoDownstreamRateLimitingResponse()) );
        }
        
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult( olt.Send(this, new GetTelbezoDownstreamRateLimitingResponse(), timeout) );
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult( olt.Send(this, new GetTelbezoDownstreamRateLimitingResponse(), timeoutMs) );
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #endregion
        
        #region Other methods
        
        /// <summary>
        /// Only the target port takes part, through the base Equals.
        /// </summary>
        public bool Equals(GetTelbezoDownstreamRateLimitingRequest other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        #region Pack/unpack methods
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// The port goes through its own Clone instead of sharing the reference held by this
        /// request.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingRequest Clone()
        {
            GetTelbezoDownstreamRateLimitingRequest clone = new GetTelbezoDownstreamRateLimitingRequest();

            clone.TargetPort = (TIPStructures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }

        #endregion
        
        #region Header-converter helpers
        /// <summary>
        /// Used by the descriptor's request converter; only the cloned target port is set on the
        /// new set response.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingResponse ToSetResponse()
        {
            SetTelbezoDownstreamRateLimitingResponse response = new SetTelbezoDownstreamRateLimitingResponse();
            response.TargetPort = (TIPStructures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return response;
        }
        #endregion
        
        /// <summary>
        /// SendResult object, used to send this type of message
        /// </summary>
        public class SendResult
            : SendMessageResponse
        {
            /// <summary>
            /// The base constructor runs first, then the ID check runs only for successful results.
            /// For example, a request for one port answered with a different port throws
            /// IDFieldMismatchException, and its text shows both values; failed sends skip the
            /// check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Make sure the ID fields in the response/request are the same - these should never differ
                if (this.IsSuccess == true &&
                    this.Request.TargetPort.Equals(this.Response.TargetPort) == false)
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
                    
                }
            }

            /// <summary>
            /// Request that was generated by the Send or TrySend method
            /// </summary>
            public new GetTelbezoDownstreamRateLimitingRequest Request
            {
                // The cast relies on the base holding the objects TrySend passed: this request
                // type and a new GetTelbezoDownstreamRateLimitingResponse.
                get
                {
                    return (GetTelbezoDownstreamRateLimitingRequest)base.Request;
                }
            }

            /// <summary>
            /// Response that was received after sending the request
            /// </summary>
            public new GetTelbezoDownstreamRateLimitingResponse Response
            {
                get
                {
                    return (GetTelbezoDownstreamRateLimitingResponse)base.Response;
                }
            }

        }
    }
}
