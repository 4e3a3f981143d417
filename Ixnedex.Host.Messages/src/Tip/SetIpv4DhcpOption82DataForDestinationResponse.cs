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
    public class SetIpv4DhcpOption82DataForDestinationResponse : GetIpv4DhcpOption82DataForDestinationRequestBase , IMessageResponse , IMessagePart , IBytePackable , IPackable , IHasByteLength , ICloneable , IEquatable<SetIpv4DhcpOption82DataForDestinationResponse>
    {
        /// <summary>
        /// The Set response carries only the ID fields, so it reuses the Get request base layout.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationResponse() : base()
        {
        }
        
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // This must equal the request's ID 503 for the descriptor pairing to hold.
                return 503;
            }
        }
        
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetIpv4DhcpOption82DataForDestinationResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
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
        public SetIpv4DhcpOption82DataForDestinationResponse Clone()
        {
            SetIpv4DhcpOption82DataForDestinationResponse copy = new SetIpv4DhcpOption82DataForDestinationResponse();
            // Only DestID is copied because it is the only field this type holds.
            copy.DestID = this.DestID;
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this response into the appropriate request type.
        /// </summary>
        public GetIpv4DhcpOption82DataForDestinationRequest ToGetRequest()
        {
            // A Set response has the same layout as a Get request, so it can be turned into a
            // read-back query for the same destination.
            GetIpv4DhcpOption82DataForDestinationRequest request = new GetIpv4DhcpOption82DataForDestinationRequest();
            request.DestID = this.DestID;
            return request;
        }
    }
}
