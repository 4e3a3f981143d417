using System;
using Ixnedex.Host.MessageFramework;
using System.IO;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class representing the response part of the SetOltBridgingConfiguration message.
    /// </summary>
    public sealed class SetOltBridgingConfigurationResponse : PackableBase,
                                                    IMessageResponse,
                                                    IEquatable<SetOltBridgingConfigurationResponse>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SetOltBridgingConfigurationResponse()
            : base()
        {
            
        }
        
		/// <summary>
		/// Shares ID 80 with the Set request, so the framework can pair the reply to that request.
		/// </summary>
		UInt16 IMessagePart.MessageID
        {
            get { return 80; }
        }

        #region IEquatable<SetOltBridgingConfigurationResponse> Members
        
        /// <summary>
        /// Checks if this message is the same as another.
        /// </summary>
        /// <param name="other">Another message to check against.</param>
        /// <returns>True if the messages are the same, false if different</returns>
        public Boolean Equals(SetOltBridgingConfigurationResponse other)
        {
            // The response has no fields, so any two non-null instances are equal.
            if ((Object)other == null)
                return false;
            
            // Reached for every non-null other, because there are no fields to compare.
            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack the parts of the tip message into a byte array.
        /// </summary>
        /// <param name="writer">The binary writer to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
           
        }
         

        /// <summary>
        /// Unpackss the parts of the specification from a specified binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            
        }

        #endregion

        #region IHasBytelength Members

        /// <summary>
        /// Gets the length of the body of this message in bytes.
        /// </summary>
        /// <returns>The length in bytes</returns>
        public Int32 GetByteLength()
        {
            // The body is empty, so the length is always 0.
            Int32 bytelength = 0;

            
            return bytelength;
        }

        #endregion

        /// <summary>
        /// Clones the message to a new message.
        /// </summary>
        /// <returns>The clone</returns>
        public SetOltBridgingConfigurationResponse Clone()
        {
            // There is no state to copy, so a new instance is a complete clone.
            SetOltBridgingConfigurationResponse clone = new SetOltBridgingConfigurationResponse();

            
            return clone;
        }
        
        #region ICloneable Members

        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Converts this response to the associated Request message.
        /// This is useful if the OLT wishes bounce the Response message to the host
        /// as a Request message.
        /// </summary>
        public GetOltBridgingConfigurationRequest ToGetRequest()
        {
			// The Get request has no fields either, so this conversion produces an empty request
			// carrying no data.
			GetOltBridgingConfigurationRequest req = new GetOltBridgingConfigurationRequest();
            return req;
        }
    }
}
