using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set OLT Scratchpad Area 
    /// OLT scratchpad read/write.
    /// </summary>
    [MessageDescriptor(
    typeof(SetUniversalScratchPadAreaDescriptor))]
    public sealed class
        SetUniversalScratchPadAreaResponse : PackableBase,
                                    IMessageResponse, IEquatable<SetUniversalScratchPadAreaResponse>,
                                    ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the class. 
        /// </summary>
        public SetUniversalScratchPadAreaResponse()
        {

        }

        /// <summary>
        /// Message ID for Set Universal Scratch Pad Area
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return SetUniversalScratchPadAreaDescriptor.MessageIDConstant;
            }
        }

        /// <summary>
        /// Determine equality between this instance and another instance of the same type for Set Universal Scratch Pad Area
        /// </summary>
        /// <returns>Return true if equal</returns>
        public bool Equals(SetUniversalScratchPadAreaResponse other)
        {
            if( other == null )
                return false;
            // All non-null responses are equal because this message carries no fields.
            return true;
        }


        /// <summary>
        /// Serialize a Set Universal Scratch Pad Area 
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
        
        }
        
        /// <summary>
        /// De-serialize a Set Universal Scratch Pad Area 
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack( BinaryReader reader  )
        {
        
        }
        
        
        /// <summary>
        /// Get the length of this message when serialized 
        /// </summary>
        public int GetByteLength()
        {
            // No payload, so the length is always zero.
            int size=0;
        
            return size;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        public SetUniversalScratchPadAreaResponse Clone()
        {
            SetUniversalScratchPadAreaResponse o = new SetUniversalScratchPadAreaResponse();
            
            return o;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Convert to the get request message
        /// </summary>
        /// <returns>The get request.</returns>
        public GetUniversalScratchPadAreaRequest ToGetRequest()
        {
            // The get request carries no fields, so nothing is copied.
            GetUniversalScratchPadAreaRequest o = new GetUniversalScratchPadAreaRequest();
            
            return o;
        }
        
        

    }
}
