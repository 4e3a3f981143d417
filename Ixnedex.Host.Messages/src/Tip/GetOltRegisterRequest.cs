/*
 * Adds messaging to the register-number request held by GetOltRegisterRequestBase, under message
 * ID 70. Each TrySend overload sends this request with a new empty GetOltRegisterResponse. The
 * nested SendResult throws when the response's Reg differs from the one requested. Serialization,
 * length and equality are all deferred to the base class. ToSetResponse builds a set response
 * carrying the same register number.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltRegisterRequest : GetOltRegisterRequestBase, IMessageRequest, IEquatable<GetOltRegisterRequest>
    {
        public GetOltRegisterRequest()
            : base()
        {
        }
        
        /// <summary>
        /// Goes through the property, so setting a non-zero Reg raises PropertyChanged.
        /// </summary>
        public GetOltRegisterRequest(UInt32 reg)
            : this()
        {
            Reg = reg;
        }
        
        
        
        ushort IMessagePart.MessageID
        {
            // Matches the response's ID and the descriptor's 70.
            get { return 70; }
        }
        
        public SendResult TrySend(OltCommunication olt)
        {
            // The response starts empty. The SendResult constructor checks the echoed Reg.
            return new SendResult(olt.Send(this, new GetOltRegisterResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, except reported errors are thrown instead of only being recorded in
            // the result.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltRegisterResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltRegisterResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Hides the base Equals and, after the null check, compares only Reg.
        /// </summary>
        public new bool Equals(GetOltRegisterRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing beyond the base layout of one 4-byte Reg.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Always 4, taken from the base class.
        /// </summary>
        public override int GetByteLength()
        {
            var bytes = base.GetByteLength();
            return bytes;
        }

        public GetOltRegisterRequest Clone()
        {
            var toRet = new GetOltRegisterRequest();
            
            {
                // Reg is the only state to copy.
                toRet.Reg = Reg;
            }
            
            return toRet;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Only Reg is copied onto the new set response.
        /// </summary>
        public SetOltRegisterResponse ToSetResponse()
        {
            var toRet = new SetOltRegisterResponse();
            
            {
                toRet.Reg = Reg;
            }
            
            return toRet;
        }
        
        
        /// <summary>
        ///   Encapsulates the <see cref="SendMessageResponse"/> returned from
        ///   <c>TrySend</c> or <c>Send</c> with convenience properties that
        ///   already contain casted instances of our significant types.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {    
            /// <summary>
            /// Runs on every TrySend and Send. A Reg mismatch throws here, even from TrySend.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    
                
                    // For example, a request for Reg 16 answered with Reg 20 throws with the
                    // message "Reg value was 16, is now 20". Values are formatted in decimal.
                    if (!Request.Reg.Equals(Response.Reg))
                    {
                        throw new IDFieldMismatchException(
                            string.Format(
                                "ID field mismatch! Reg value was {0}, is now {1}"
                                , Request.Reg, Response.Reg)
                        );
                    }
                
                
                }
            }
                        
            /// <summary>
            /// Casts the base Request to the request type that TrySend passed in.
            /// </summary>
            public new GetOltRegisterRequest Request
            {
                get { return (GetOltRegisterRequest) base.Request; }
            }
                    
            /// <summary>
            /// Casts the base Response to the GetOltRegisterResponse that TrySend created.
            /// </summary>
            public new GetOltRegisterResponse Response
            {
                get { return (GetOltRegisterResponse) base.Response; }
            }
        }
    }
}
