/*
 * Empty request for message 531 that goes out through OltCommunication and is answered with a
 * GetAutonomousMessageGenerationResponse. It has no fields: Pack and Unpack touch no bytes,
 * GetByteLength returns 0, any two non-null instances are equal, and Clone and ToSetResponse only
 * build new empty objects. Each Send overload passes the request together with a new response
 * instance, then wraps the result in a SendResult typed for this message pair.
 */
using System;
using System.IO;
using Utilities.Extensions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public  sealed  class GetAutonomousMessageGenerationRequest : PackableBase, IMessageRequest, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetAutonomousMessageGenerationRequest>
    {
    #region Send
        ushort IMessagePart.MessageID { get { return 531; } }
  
        public SendResult Send(OltCommunication olt)
        {
            // A new response instance is created for every call, so separate sends never share one
            // reply object.
            return new SendResult(olt.Send(this, new GetAutonomousMessageGenerationResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAutonomousMessageGenerationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAutonomousMessageGenerationResponse(), timeoutMs));
        }

        /// <summary>
        /// Casts the base Request and Response back to this message's types; a cast throws
        /// InvalidCastException if the base holds any other type.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        { 
             internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess) { }
            }
            public GetAutonomousMessageGenerationRequest Request { get { return (GetAutonomousMessageGenerationRequest)base.Request; } }
            public new GetAutonomousMessageGenerationResponse Response { get { return (GetAutonomousMessageGenerationResponse)base.Response; } }

        }
    #endregion

        /// <summary>
        /// No fields to compare, so any non-null instance equals any other.
        /// </summary>
        public bool Equals(GetAutonomousMessageGenerationRequest other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
       
            return true;
        }
        #region IBytePackable
        public override void Pack(BinaryWriter writer)

        {
        }

        public override void Unpack(BinaryReader reader)

        {
        }

        #endregion // IBytePackable 


        #region IHasByteLength
        /// <summary>
        /// Zero bytes, in line with Pack writing nothing.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ttl = 0;
            return ttl;
        }
        #endregion // IHasByteLength
        #region GetAutonomousMessageGenerationRequest
        public GetAutonomousMessageGenerationRequest Clone()
        {
            GetAutonomousMessageGenerationRequest result = new GetAutonomousMessageGenerationRequest();
            return result;
        }

        Object ICloneable.Clone() { return this.Clone(); }
        #endregion // GetAutonomousMessageGenerationRequest
        #region ToSetResponse
        public SetAutonomousMessageGenerationResponse ToSetResponse()
        {
            SetAutonomousMessageGenerationResponse result = new SetAutonomousMessageGenerationResponse();
            return result;
        }
        #endregion // ToSetResponse
    }
}
