using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents a response to a Set TELBEZO Downstream Rate Limiting Request.
    /// </summary>
    public class SetTelbezoDownstreamRateLimitingResponse : GetTelbezoDownstreamRateLimitingRequestBase, IMessageResponse, IEquatable<SetTelbezoDownstreamRateLimitingResponse>
    {
        /// <summary>
        /// Derives from the Get request base, so the reply carries only the TargetPort key.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingResponse()
        {

        }


        #region IMessagePart members
        ushort IMessagePart.MessageID { get { return 0x010D; } }
        #endregion

        
        #region Equality
        public bool Equals(SetTelbezoDownstreamRateLimitingResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }
        #endregion

        
        #region IBytePackable members
        /// <summary>Packs this message instance into the BinaryWriter in network byte order.</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>Unpacks a message from the BinaryReader, assuming it is in network byte order.</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Returns the maximum number of bytes that a message instance will need to be packed into.</summary>
        public override int GetByteLength()
        { 
            int size = base.GetByteLength();
            return size;
        }
        
        /// <summary>
        /// Only TargetPort is cloned because it is the only field this response carries.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingResponse Clone()
        {
            var clone = new SetTelbezoDownstreamRateLimitingResponse();
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return clone; 
        }

        object System.ICloneable.Clone() { return Clone(); }
        #endregion


        #region Convert To Request
        /// <summary>
        /// Builds a Get request for the same port, so the limit just set can be read back.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingRequest ToGetRequest()
        {
            var req = new GetTelbezoDownstreamRateLimitingRequest();
            
            req.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return req;
        }
        #endregion
    }
}
