using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// No documentation was provided for this message.
    /// </summary>
    public class GetPhyAddressableOnuMdioRequest : GetPhyAddressableOnuMdioRequestBase, IMessageRequest , ICloneable, IEquatable<GetPhyAddressableOnuMdioRequest>
    {
        // Parameterless constructor to create an instance
        public GetPhyAddressableOnuMdioRequest() : base()
        {
        }
    
    
        /// <summary>
        /// Class constructor which uses properties to seed values.
        /// </summary>
        /// <param name="onu">ONU</param>
        /// <param name="phyAddr">Phy Addr</param>
        /// <param name="reg">Register number</param>
        public GetPhyAddressableOnuMdioRequest(MacAddress onu, byte phyAddr, ushort reg) : this()
        {
            // The ONU, PHY address and register are ID fields, so the response must echo them
            // unchanged or SendResult throws an IDFieldMismatchException.
            Onu = onu;
            PhyAddr = phyAddr;
            Reg = reg;
        }
    
        /// <summary>
        /// Shared with the response class and the descriptor; all three must stay 0x8f or the reply
        /// will not pair with this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x8f; } }
        
        /// <summary>
        /// Sends the request via the OLT communications object. This method does not throw if a message transmission or response reception failed.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the OLT each time so the reply is unpacked into
            // clean fields, never into one left over from an earlier exchange.
            return new SendResult(olt.Send(this, new GetPhyAddressableOnuMdioResponse()));
        }
    
        /// <summary>
        /// Sends the request via the OLT communications object.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend plus ThrowErrorExceptions, so both paths build the same SendResult
            // and run the same ID checks.
            SendResult retVal = this.TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        
        /// <summary>
        /// Sends the request via the OLT communications object. This method does not throw if a message transmission or response reception failed.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeout">The amount of time to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, except the OLT waits only for the given TimeSpan
            // before reporting a timeout.
            return new SendResult(olt.Send(this, new GetPhyAddressableOnuMdioResponse(), timeout));
        }
    
        /// <summary>
        /// Sends the request via the OLT communications object.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeout">The amount of time to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retVal = this.TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        
        /// <summary>
        /// Sends the request via the OLT communications object. This method does not throw if a message transmission or response reception failed.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout in milliseconds; otherwise identical to the TimeSpan overload.
            return new SendResult(olt.Send(this, new GetPhyAddressableOnuMdioResponse(), timeoutMs));
        }
    
        /// <summary>
        /// Sends the request via the OLT communications object.
        /// </summary>
        /// <param name="olt">The OLT communication object with which to send the message.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response before declaring timeout.</param>
        /// <returns>Returns an object that represents the metadata associated with the request/response exchange.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult retVal = this.TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }
        
        /// <summary>
        /// Class to encapsulate the results of a send. This is necessary in case the response message has not yet been received (the message is broken down into pieces of maximum 8 bytes, so odds are sometimes one or more of those 8 byte pieces is lost for reception failure).
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Echoed ID fields are compared only after a successful exchange, because a failed
                // or timed-out send may carry no usable response.
                if (this.IsSuccess)
                {
                    // The ONU is compared with Equals, so a different MacAddress instance holding
                    // the same address still passes.
                    if (!(this.Request.Onu.Equals(this.Response.Onu)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                    if (!(this.Request.PhyAddr.Equals(this.Response.PhyAddr)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! PhyAddr value was {0}, is now {1}", this.Request.PhyAddr, this.Response.PhyAddr));
                    // The register number is checked last; a mismatch in any ID field throws from
                    // the constructor, so TrySend can throw here despite its name.
                    if (!(this.Request.Reg.Equals(this.Response.Reg)))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg));
                }
            }
        
            /// <summary>
            /// These hide the base properties with typed casts; a response of another type would
            /// throw InvalidCastException here.
            /// </summary>
            new public GetPhyAddressableOnuMdioRequest Request { get { return (GetPhyAddressableOnuMdioRequest)base.Request; } }
            new public GetPhyAddressableOnuMdioResponse Response { get { return (GetPhyAddressableOnuMdioResponse)base.Response; } }
        }
        
        /// <summary>
        /// Compares this instance to another and returns a value indicating whether they are equal.
        /// </summary>
        /// <param name="other">The other instance of the Request to compare to.</param>
        /// <returns>Returns true if both instances are the same.</returns>
        public bool Equals(GetPhyAddressableOnuMdioRequest other)
        {
            if (other == null) return false;
            // Equality is left to the base class, which holds the wire fields; only null is
            // rejected here.
            return base.Equals(other);
        }
        
        /// <summary>
        /// Packs the message's fields into binary stream of data for transmission.
        /// </summary>
        /// <param name="writer">The BinaryWriter that services the backing stream to which to write data.</param>
        override public void Pack(BinaryWriter writer)
        {
            // All wire fields live in the base class, so packing, unpacking and length are passed
            // straight through.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Unpacks the message's fields from a binary stream of data for transmission.
        /// </summary>
        /// <param name="reader">The BinaryReader that services the backing stream from which to read data.</param>
        override public void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
                
        override public int GetByteLength()
        {
            int length = 0;
            // The byte length is wholly the base length, since this class adds no fields of its
            // own.
            length += base.GetByteLength();
            return length;
        }

        public GetPhyAddressableOnuMdioRequest Clone()
        {
            GetPhyAddressableOnuMdioRequest rhs = new GetPhyAddressableOnuMdioRequest();
            // The ONU address is cloned so the copy and the original do not share one mutable
            // MacAddress; the value-type fields copy directly.
            rhs.Onu = this.Onu.Clone();
            rhs.PhyAddr = this.PhyAddr;
            rhs.Reg = this.Reg;
            return rhs;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Creates an instance of the "Response" counterpart of this message, intended to "acknowledge" the "Request."
        /// </summary>
        /// <remarks>This response-made-from-request message is sometimes required as part of the messaging process, for example with an SNMP ADD (insert) PDU.</remarks>
        /// <returns>An object of the corresponding Response for this Request.</returns>
        public Ixnedex.Host.Messages.Tip.SetPhyAddressableOnuMdioResponse ToSetResponse()
        {
            // Only the ID fields are copied, because a request carries no Mask or Val; the Set
            // response is left with its default values for those.
            var retval = new Ixnedex.Host.Messages.Tip.SetPhyAddressableOnuMdioResponse();
            retval.Onu = this.Onu.Clone();
            retval.PhyAddr = this.PhyAddr;
            retval.Reg = this.Reg;
            return retval;
        }
    }
}
