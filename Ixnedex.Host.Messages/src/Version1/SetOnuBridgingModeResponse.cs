namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using System.Linq;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// Onu bridging mode
    /// Message ID 49 (0x0031)
    /// Response message sent from OLT to the host
    /// </summary>
    public partial class SetOnuBridgingModeResponse : GetOnuBridgingModeRequestBase, IMessageResponse, IEquatable<SetOnuBridgingModeResponse>
    {
        /// <summary>
        /// Create a new instance of SetOnuBridgingModeResponse and populate with default values
        /// </summary>
        public SetOnuBridgingModeResponse() : base()
        {
        }
        
        #region From IMessagePart
        
        /// <summary>
        /// Get the message ID that is part of the message framework (49 for SetOnuBridgingModeResponse)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Same ID as the set request; direction is known from the type.
            get { return 0x0031; }
        }
        
        #endregion From IMessagePart
        
        /// <summary>
        /// Serializes this object (and all sub-objects) to the target byte array.
        /// Max message size is 21 bytes
        /// </summary>
         public override void Pack(BinaryWriter writer)
        {
            // Only the port from the base is written, 8 bytes by GetByteLength.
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
        public bool Equals(SetOnuBridgingModeResponse other)
        {
            if (other == null) return false;
            
            // Equal when the ports are equal, the only field.
            return base.Equals(other);
        }
        
        /// <summary>
        /// Deep clone of this instance
        /// </summary>
        public new SetOnuBridgingModeResponse Clone()
        {
            var result = new SetOnuBridgingModeResponse();
            
            // Cloning the port copies all the state this message holds.
            result.Port = this.Port.Clone();
            
            return result;
        }
        
        /// <summary>
        /// ICloneable implementation
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Deep clone GetOnuBridgingModeRequest from SetOnuBridgingModeResponse
        /// </summary>
        public GetOnuBridgingModeRequest ToGetRequest()
        {
            // Builds the get request for the same port, for the converter in the descriptor.
            var resp = new GetOnuBridgingModeRequest();
            resp.Port = this.Port.Clone();
            
            return resp;
        }

    }
}
