using System;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Generated Class
    /// </summary>
    public class SetEponSyncTimeRequest : GetEponSyncTimeResponseBase , IMessageRequest , IMessagePart , IBytePackable , IPackable , IHasByteLength , ICloneable , IEquatable<SetEponSyncTimeRequest>
    {
        /// <summary>
        /// Target and SyncTime start at the defaults set by the base class.
        /// </summary>
        public SetEponSyncTimeRequest() : base()
        {
        }
        
        /// <summary>Creates a new instance with the given property values.</summary>
        /// <param name="target">The <see cref="Target"/> to use.</param>
        /// <param name="syncTime">The <see cref="SyncTime"/> to use.</param>
        public SetEponSyncTimeRequest(PortLabel target, UInt16 syncTime) : this()
        {
            this.Target = target;
            this.SyncTime = syncTime;
        }
        
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Request and response share ID 544; the descriptor registers the same value.
                return 544;
            }
        }
        
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetEponSyncTimeRequest.SendResult TrySend(OltCommunication olt)
        {
            // A new response object is supplied for the link to fill, so each call gets its own
            // result.
            return new SetEponSyncTimeRequest.SendResult(olt.Send(this, new SetEponSyncTimeResponse()));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetEponSyncTimeRequest.SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            // Send throws where TrySend would return a failed result.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeout">The length of time to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetEponSyncTimeRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetEponSyncTimeRequest.SendResult(olt.Send(this, new SetEponSyncTimeResponse(), timeout));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeout">The length of time to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetEponSyncTimeRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetEponSyncTimeRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is given in milliseconds here and as a TimeSpan in the overload above.
            return new SetEponSyncTimeRequest.SendResult(olt.Send(this, new SetEponSyncTimeResponse(), timeoutMs));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetEponSyncTimeRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetEponSyncTimeRequest other)
        {
            if (other == null)
                return false;
            // No fields are added here, so equality comes entirely from the base class.
            return base.Equals(other);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The layout is exactly the base layout; Pack, Unpack and GetByteLength must stay in
            // step.
            base.Pack(writer);
        }
        
        
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        
        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }
        
        
        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public SetEponSyncTimeRequest Clone()
        {
            SetEponSyncTimeRequest copy = new SetEponSyncTimeRequest();
            // Target is cloned so that later edits to either object's label do not reach the
            // other.
            copy.Target = this.Target.Clone();
            copy.SyncTime = this.SyncTime;
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this request into the appropriate response type.
        /// </summary>
        public GetEponSyncTimeResponse ToGetResponse()
        {
            GetEponSyncTimeResponse response = new GetEponSyncTimeResponse();
            // The label is cloned so that the Get response does not share it with this request.
            response.Target = this.Target.Clone();
            response.SyncTime = this.SyncTime;
            return response;
        }
        
        /// <summary>
        /// Generated Class
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ID check runs only when the send succeeded and a response exists.
                if(this.IsSuccess)
                {
                    // The reply must address the same port label; on a mismatch construction
                    // throws instead of returning the result.
                    if (!Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, this.Response.Target));
                    }
                }
            }
            
            /// <summary>
            /// The request that was sent. 
            /// </summary>
            public new SetEponSyncTimeRequest Request
            {
                // The cast holds because TrySend always passes this request type.
                get { return (SetEponSyncTimeRequest)base.Request; }
            }
            
            /// <summary>
            /// The response that was received. 
            /// </summary>
            public new SetEponSyncTimeResponse Response
            {
                get { return (SetEponSyncTimeResponse)base.Response; }
            }
        }
    }
}
