namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using System.Linq;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// Manage ONU (switch) port ingress policing
    /// Message ID 204 (0x00CC)
    /// Response message sent from OLT to the host
    /// </summary>
    public partial class SetOnuPortIngressPolicingResponse : GetOnuPortIngressPolicingRequestBase, IMessageResponse, IEquatable<SetOnuPortIngressPolicingResponse>
    {
        /// <summary>
        /// Create a new instance of SetOnuPortIngressPolicingResponse and populate with default values
        /// </summary>
        public SetOnuPortIngressPolicingResponse() : base()
        {
        }
        
        #region From IMessagePart
        
        /// <summary>
        /// Get the message ID that is part of the message framework (204 for SetOnuPortIngressPolicingResponse)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Same ID as the request; the direction is known from the type.
            get { return 0x00CC; }
        }
        
        #endregion From IMessagePart
        
        /// <summary>
        /// Serializes this object (and all sub-objects) to the target byte array.
        /// Max message size is 25 bytes
        /// </summary>
         public override void Pack(BinaryWriter writer)
        {
            // The response carries only the port ID field from the get request base, so its size
            // is the port alone.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Populate this object (and all sub-objects) from the target byte array
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        /// <summary>
        /// Return how many bytes the pack operation would serialize this instance into
        /// </summary>
        public override int GetByteLength()
        {
            int result = 0;
            
            result = result + base.GetByteLength();
            
            return result;
        }
        
        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(SetOnuPortIngressPolicingResponse other)
        {
            // Two responses are equal when their ports are equal.
            if (other == null) return false;
            
            return base.Equals(other);
        }
        
        /// <summary>
        /// Deep clone of this instance
        /// </summary>
        public new SetOnuPortIngressPolicingResponse Clone()
        {
            var result = new SetOnuPortIngressPolicingResponse();
            
            // Only the port exists on this message, so cloning it copies everything.
            result.OnuPort = this.OnuPort.Clone();
            
            return result;
        }
        
        /// <summary>
        /// ICloneable implementation
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Deep clone GetOnuPortIngressPolicingRequest from SetOnuPortIngressPolicingResponse
        /// </summary>
        public GetOnuPortIngressPolicingRequest ToGetRequest()
        {
            // Builds the get request with the same port, so a set reply can be presented as the
            // query it matches.
            var resp = new GetOnuPortIngressPolicingRequest();
            resp.OnuPort = this.OnuPort.Clone();
            
            return resp;
        }

    }
}
