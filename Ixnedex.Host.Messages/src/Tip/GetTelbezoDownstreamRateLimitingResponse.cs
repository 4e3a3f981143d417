/*
 * Concrete 0x10C response that the request's send methods fill in, reporting the same message ID
 * and taking its wire form, length and equality from the base class. On top of that it adds a full
 * copy through Clone and a conversion into a set request.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

using TIPStructures=Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoDownstreamRateLimitingResponse
        : GetTelbezoDownstreamRateLimitingResponseBase
        , IMessageResponse
        , ICloneable
    {
        public GetTelbezoDownstreamRateLimitingResponse()
            : base()
        {
        }
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x10C;
            }
        }
        
        #region Other methods
        
        /// <summary>
        /// Null gives false; otherwise every base field, including the Cir and Pir presence flags,
        /// is compared.
        /// </summary>
        public bool Equals(GetTelbezoDownstreamRateLimitingResponse other)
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
        /// Copies the presence flags as well as the values, so a clone packs or omits Cir and Pir
        /// just as this response does.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingResponse Clone()
        {
            GetTelbezoDownstreamRateLimitingResponse clone = new GetTelbezoDownstreamRateLimitingResponse();

            clone.TargetPort = (TIPStructures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.Enabled = this.Enabled;
            clone.Cir = (UInt24)this.Cir.Clone();
            clone.HasCir = this.HasCir;
            clone.Pir = (UInt24)this.Pir.Clone();
            clone.HasPir = this.HasPir;
            return clone;
        }
        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }

        #endregion
        
        #region Header-converter helpers
        /// <summary>
        /// HasCir and HasPir are not carried over. A response that had no Cir or Pir on the wire
        /// still passes on whatever Cir or Pir value it holds, by default the constructor's new
        /// UInt24().
        /// </summary>
        public SetTelbezoDownstreamRateLimitingRequest ToSetRequest()
        {
            SetTelbezoDownstreamRateLimitingRequest request = new SetTelbezoDownstreamRateLimitingRequest();
            request.TargetPort = (TIPStructures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            request.Enabled = this.Enabled;
            request.Cir = (UInt24)this.Cir.Clone();
            request.Pir = (UInt24)this.Pir.Clone();
            return request;
        }
        #endregion
    }
}
