using System;
using System.Xml.Serialization;
using System.Collections.Generic;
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
    public class SetIpv4DhcpOption82DataForDestinationRequest : GetIpv4DhcpOption82DataForDestinationResponseBase , IMessageRequest , IMessagePart , IBytePackable , IPackable , IHasByteLength , ICloneable , IEquatable<SetIpv4DhcpOption82DataForDestinationRequest>
    {
        /// <summary>
        /// Leaves DestID and Data at the defaults set by the base class, which is also how Unpack
        /// and Clone start from a blank instance.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationRequest() : base()
        {
        }
        
        /// <summary>Creates a new instance with the given property values.</summary>
        /// <param name="destID">The <see cref="DestID"/> to use.</param>
        /// <param name="data">The <see cref="Data"/> to use.</param>
        public SetIpv4DhcpOption82DataForDestinationRequest(UInt16 destID, IEnumerable<byte> data) : this()
        {
            this.DestID = destID;
            // Data is appended to, not replaced, so the bytes follow whatever the base constructor
            // left in the list.
            this.Data.AddRange(data);
        }
        
        /// <summary>
        /// The params form lets callers list bytes inline, for example new
        /// SetIpv4DhcpOption82DataForDestinationRequest(7, 0x01, 0x02) gives DestID 7 and two data
        /// bytes.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationRequest(UInt16 destID, params byte[] data) : this()
        {
            this.DestID = destID;
            this.Data.AddRange(data);
        }
        
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Request and response share ID 503; the descriptor registers the same value, so
                // all three must change together.
                return 503;
            }
        }
        
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the link to be filled in, so no earlier reply
            // is ever reused.
            return new SetIpv4DhcpOption82DataForDestinationRequest.SendResult(olt.Send(this, new SetIpv4DhcpOption82DataForDestinationResponse()));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            // Send differs from TrySend only in turning a failed result into a thrown exception.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeout">The length of time to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetIpv4DhcpOption82DataForDestinationRequest.SendResult(olt.Send(this, new SetIpv4DhcpOption82DataForDestinationResponse(), timeout));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeout">The length of time to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Perform this request on the specified OLT. Does not throw on failure.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response, an error, or an exception.</returns>
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // This overload takes milliseconds as an int, while the one above takes a TimeSpan;
            // both pass the timeout straight through to the link.
            return new SetIpv4DhcpOption82DataForDestinationRequest.SendResult(olt.Send(this, new SetIpv4DhcpOption82DataForDestinationResponse(), timeoutMs));
        }
        
        /// <summary>Perform this request on the specified OLT.</summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <param name="timeoutMs">The length of time, in milliseconds, to wait for a response before the result is treated as a failure.</param>
        /// <returns>A result containing any response.</returns>
        /// <exception cref="Exception">An <see cref="Exception"/> subclass on failure.</exception>
        public SetIpv4DhcpOption82DataForDestinationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetIpv4DhcpOption82DataForDestinationRequest other)
        {
            if (other == null)
                return false;
            // The request adds no fields of its own, so equality is decided entirely by the base
            // class.
            return base.Equals(other);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire layout is exactly the base layout; adding a field here would also require
            // changing Unpack and GetByteLength to match.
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
        public SetIpv4DhcpOption82DataForDestinationRequest Clone()
        {
            SetIpv4DhcpOption82DataForDestinationRequest copy = new SetIpv4DhcpOption82DataForDestinationRequest();
            copy.DestID = this.DestID;
            // Data is cloned so that editing the copy's list cannot change this request.
            copy.Data = this.Data.Clone();
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this request into the appropriate response type.
        /// </summary>
        public GetIpv4DhcpOption82DataForDestinationResponse ToGetResponse()
        {
            // The Get response shares the same DestID and Data fields, which lets a set request
            // stand in for the value the device is expected to report afterwards.
            GetIpv4DhcpOption82DataForDestinationResponse response = new GetIpv4DhcpOption82DataForDestinationResponse();
            response.DestID = this.DestID;
            response.Data = this.Data.Clone();
            return response;
        }
        
        /// <summary>
        /// Generated Class
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ID check is made only on success, because a failed result may carry no
                // usable response.
                if(this.IsSuccess)
                {
                    // The reply must name the same destination; a different DestID means it
                    // belongs to another request, so construction throws instead of returning a
                    // mismatched pair.
                    if (!Request.DestID.Equals(this.Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, this.Response.DestID));
                    }
                }
            }
            
            /// <summary>
            /// The request that was sent. 
            /// </summary>
            public new SetIpv4DhcpOption82DataForDestinationRequest Request
            {
                // The cast holds because TrySend always passes this request type to the link.
                get { return (SetIpv4DhcpOption82DataForDestinationRequest)base.Request; }
            }
            
            /// <summary>
            /// The response that was received. 
            /// </summary>
            public new SetIpv4DhcpOption82DataForDestinationResponse Response
            {
                get { return (SetIpv4DhcpOption82DataForDestinationResponse)base.Response; }
            }
        }
    }
}
