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
    public class SetTelbezoGroupNumberMaxRequest : GetTelbezoGroupNumberMaxResponseBase , IMessageRequest , IMessagePart , IBytePackable , IPackable , IHasByteLength , ICloneable , IEquatable<SetTelbezoGroupNumberMaxRequest>
    {
        /// <summary>
        /// TargetPort starts as the base default label and MaxGroups as 0.
        /// </summary>
        public SetTelbezoGroupNumberMaxRequest() : base()
        {
        }
        
        /// <summary>Creates a new instance with the given property values.</summary>
        /// <param name="targetPort">The <see cref="TargetPort"/> to use.</param>
        /// <param name="maxGroups">The <see cref="MaxGroups"/> to use.</param>
        public SetTelbezoGroupNumberMaxRequest(TelbezoOnuPortLabelBase targetPort, byte maxGroups) : this()
        {
            // The setter throws ArgumentNullException, so a null targetPort fails here.
            this.TargetPort = targetPort;
            this.MaxGroups = maxGroups;
        }
        
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Request and response share ID 283.
                return 283;
            }
        }
        
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetTelbezoGroupNumberMaxRequest.SendResult TrySend(OltCommunication olt)
        {
            // A new response object is supplied for each call.
            return new SetTelbezoGroupNumberMaxRequest.SendResult(olt.Send(this, new SetTelbezoGroupNumberMaxResponse()));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetTelbezoGroupNumberMaxRequest.SendResult Send(OltCommunication olt)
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
        public SetTelbezoGroupNumberMaxRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetTelbezoGroupNumberMaxRequest.SendResult(olt.Send(this, new SetTelbezoGroupNumberMaxResponse(), timeout));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeout">The length of time to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetTelbezoGroupNumberMaxRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetTelbezoGroupNumberMaxRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is given in milliseconds here and as a TimeSpan in the overload above.
            return new SetTelbezoGroupNumberMaxRequest.SendResult(olt.Send(this, new SetTelbezoGroupNumberMaxResponse(), timeoutMs));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetTelbezoGroupNumberMaxRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetTelbezoGroupNumberMaxRequest other)
        {
            if (other == null)
                return false;
            // Equality compares TargetPort and MaxGroups through the base class.
            return base.Equals(other);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The layout is the base layout: the port label followed by one byte.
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
        public SetTelbezoGroupNumberMaxRequest Clone()
        {
            SetTelbezoGroupNumberMaxRequest copy = new SetTelbezoGroupNumberMaxRequest();
            // The clone result is cast back because the label must stay a TelbezoOnuPortLabelBase to
            // satisfy the property type.
            copy.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            copy.MaxGroups = this.MaxGroups;
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this request into the appropriate response type.
        /// </summary>
        public GetTelbezoGroupNumberMaxResponse ToGetResponse()
        {
            GetTelbezoGroupNumberMaxResponse response = new GetTelbezoGroupNumberMaxResponse();
            // The label is cloned so that the Get response does not share it with this request.
            response.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            response.MaxGroups = this.MaxGroups;
            return response;
        }
        
        /// <summary>
        /// Generated Class
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ID check runs only when the send succeeded.
                if(this.IsSuccess)
                {
                    // The reply must name the same port; a different label throws instead of
                    // returning a mismatched result.
                    if (!Request.TargetPort.Equals(this.Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, this.Response.TargetPort));
                    }
                }
            }
            
            /// <summary>
            /// The request that was sent. 
            /// </summary>
            public new SetTelbezoGroupNumberMaxRequest Request
            {
                // The cast holds because TrySend always passes this request type.
                get { return (SetTelbezoGroupNumberMaxRequest)base.Request; }
            }
            
            /// <summary>
            /// The response that was received. 
            /// </summary>
            public new SetTelbezoGroupNumberMaxResponse Response
            {
                get { return (SetTelbezoGroupNumberMaxResponse)base.Response; }
            }
        }
    }
}
