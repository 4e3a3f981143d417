using System;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of the bindings query. Its whole payload is a 2-byte destination ID.
    /// </summary>
    public class GetIpv6DynamicBindingsRequest : PackableNotifyBase, IMessageRequest, IBytePackable, IHasByteLength, ICloneable, IEquatable<GetIpv6DynamicBindingsRequest>
    {
        private UInt16 destID;
        
        //Default constructor - initialize all class data to default values
        public GetIpv6DynamicBindingsRequest()
        {
            this.destID = 0;
            
        }
        
        /// <summary>
        /// This goes through the property setter, so a non-zero ID raises PropertyChanged during
        /// construction.
        /// </summary>
        public GetIpv6DynamicBindingsRequest(UInt16 destID) : this()
        {
            this.DestID = destID;
        }
        
       public UInt16 DestID
       {
            get
            {
                return destID;
            }
            set
            {
                if(value == this.DestID)
                    return;
                this.destID = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }

        /// <summary>
        /// The message ID value of this message
        /// </summary>
        UInt16 IMessagePart. MessageID
        {
            get
            {
                // Must equal the response's MessageID. 0x1E3 is the same number, 483, that the
                // descriptor registers.
                return 0x1E3;
            }
        }

        /// <summary>
        /// Tries to send this message to the OLT.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message
        /// over</param>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the connection to fill. The result is
            // checked for a matching ID when it is built.
            return new GetIpv6DynamicBindingsRequest.SendResult(olt.Send(this, new GetIpv6DynamicBindingsResponse()));
        }

        /// <summary>
        /// Sends this message to the OLT and blocks until a response is received
        /// or a timeout has passed. Throws exceptions if the send failed.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message
        /// over</param>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult Send(OltCommunication olt)
        {
            GetIpv6DynamicBindingsRequest.SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send this message to the OLT. Normal operation failures 
        /// (bad ID, communication timeout etc) do not cause exceptions. 
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message
        /// over</param>
        /// <param name="timeout">The time to wait before failing to 
        /// receive a response.</param>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the single-argument TrySend, but with a wait given as a TimeSpan.
            return new GetIpv6DynamicBindingsRequest.SendResult(olt.Send(this, new GetIpv6DynamicBindingsResponse(), timeout));
        }
        
        /// <summary>
        /// Sends this message to the OLT and blocks until a response is received
        /// or a timeout has passed. Throws exceptions if the send failed.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message
        /// over</param>
        /// <param name="timeout">The time to wait before failing to 
        /// receive a response.</param>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetIpv6DynamicBindingsRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Tries to send this message to the OLT. Normal operation failures 
        /// (bad ID, communication timeout etc) do not cause exceptions. 
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message
        /// over</param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait before
        /// failing to receive a response.</param>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // Same again, with the wait given in milliseconds.
            return new GetIpv6DynamicBindingsRequest.SendResult(olt.Send(this, new GetIpv6DynamicBindingsResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends this message to the OLT and blocks until a response is received
        /// or a timeout has passed. Throws exceptions if the send failed.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message
        /// over</param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait before 
        /// failing to receive a response.</param>
        /// <returns>The result of sending the message</returns>
        public GetIpv6DynamicBindingsRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            GetIpv6DynamicBindingsRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        
        /// <summary>
        /// The result of sending a request, and possibly receiving a response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, a DestID that differs from the one sent throws
                // IDFieldMismatchException. So even the non-throwing TrySend can throw here.
                if (this.IsSuccess)
                {
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                    }
                }
                
            }
            
            /// <summary>
            /// The request that was sent to initiate the communication
            /// </summary>
            public new GetIpv6DynamicBindingsRequest Request
            {
                get
                {
                    // This cast assumes the base request is always the object that created this
                    // result.
                    return (GetIpv6DynamicBindingsRequest)base.Request;
                }
            }

            /// <summary>
            /// The response from the message, if Result is Success or 
            /// UnknownMessage
            /// </summary>
            public new GetIpv6DynamicBindingsResponse Response
            {
                get
                {
                    return (GetIpv6DynamicBindingsResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Serialize this object into a binary stream
        /// </summary>
        /// <param name="writer">The writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            
            // The destination ID is packed as 2 bytes by BinaryWriter, in little-endian order.
            writer.Write(this.DestID);
            
        }

        /// <summary>
        /// Deserialize from a binary stream
        /// </summary>
        /// <param name="reader">The reader containing the binary data</param>
        public override void Unpack(BinaryReader reader)
        {
            
            
            
            // Any read failure, such as the stream ending early, is reported by the field name
            // DestID.
            try
            {
                
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
        }

        /// <summary>
        /// The number of bytes of packed data this object contains
        /// </summary>
        /// <returns>The byte length</returns>
        public virtual int GetByteLength()
        {
            int result = 0;
            
            // 2 bytes for the UInt16 DestID. This must stay in step with Pack.
            result += 2;
            
            return result;
        }

        /// <summary>
        /// Perform a deep copy of this object
        /// </summary>
        /// <returns>The copy, which is fully independent from this object</returns>
        public GetIpv6DynamicBindingsRequest Clone()
        {
            GetIpv6DynamicBindingsRequest copy = new GetIpv6DynamicBindingsRequest();
            
            copy.DestID = this.DestID;
            
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines whether another object has the same field values as this one
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>Whether or not the objects are equal</returns>
        public bool Equals(GetIpv6DynamicBindingsRequest other)
        {
            // Only DestID is compared, because it is the only field.
            if(other == null)
                return false;
            return 
                this.DestID.Equals(other.DestID)  
                ;
        }
    }
    
}
