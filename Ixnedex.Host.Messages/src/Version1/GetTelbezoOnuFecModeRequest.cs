using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Message 0x0123 request. It reuses the Set response's base, so its wire content is whatever
    /// that base packs, which includes TargetOnu.
    /// </summary>
    public class GetTelbezoOnuFecModeRequest : SetTelbezoOnuFecModeResponseBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuFecModeRequest>
    {
        public GetTelbezoOnuFecModeRequest()
            : base()
        { }

        /// <summary>
        /// Convenience constructor that fills in the target ONU's MAC address.
        /// </summary>
        public GetTelbezoOnuFecModeRequest(MacAddress targetOnu)
            : this()
        {
            this.TargetOnu = targetOnu;
        }   
     
        ushort IMessagePart.MessageID { get { return 0x0123; } }
    
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // Construction throws if a successful response names a different ONU than the one
                // asked for, so a reply about another device is never accepted.
                if(this.IsSuccess)
                {
                    if(!this.Request.TargetOnu.Equals(this.Response.TargetOnu))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu));
                }
            }
    #region Request
            public new GetTelbezoOnuFecModeRequest Request
            {
                get { return (GetTelbezoOnuFecModeRequest)(base.Request); }
            }
    #endregion
    #region Response
            public new GetTelbezoOnuFecModeResponse Response
            {
                get { return (GetTelbezoOnuFecModeResponse)(base.Response); }
            }
    #endregion
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetTelbezoOnuFecModeResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Unlike the discovery request, these overloads are not marked new; they are plain
            // methods of this class.
            return new SendResult(olt.Send(this, new GetTelbezoOnuFecModeResponse()));
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetTelbezoOnuFecModeResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetTelbezoOnuFecModeResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFecModeResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetTelbezoOnuFecModeResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetTelbezoOnuFecModeResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuFecModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetTelbezoOnuFecModeResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        public bool Equals(GetTelbezoOnuFecModeRequest other)
        {
            if (other is null)
            {
                return false;
            }
            return base.Equals(other);
        }
    
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
    
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
    
        public override int GetByteLength()
        {
            int bytes = base.GetByteLength();
            return bytes;
        }
    
        public GetTelbezoOnuFecModeRequest Clone()
        {
            GetTelbezoOnuFecModeRequest copy = new GetTelbezoOnuFecModeRequest();
            // TargetOnu is cloned so the copy never shares one MacAddress instance with the
            // original.
            copy.TargetOnu = this.TargetOnu.Clone();
            return copy;
        }
    
        #region ICloneable Members
    
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    
        /// <summary>
        /// Builds a Set response for the same ONU. Only TargetOnu is carried over, because the
        /// request holds nothing else.
        /// </summary>
        public SetTelbezoOnuFecModeResponse ToSetResponse()
        {
            SetTelbezoOnuFecModeResponse copy = new SetTelbezoOnuFecModeResponse();
            copy.TargetOnu = this.TargetOnu.Clone();
            return copy;
        }
        #endregion
    }
}
