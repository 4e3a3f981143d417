using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT Scratchpad Area 
    /// OLT scratchpad read/write.
    /// </summary>
    [MessageDescriptor(
    typeof(GetUniversalScratchPadAreaDescriptor))]
    public sealed class
        GetUniversalScratchPadAreaResponse : PackableBase,
                                    IMessageResponse, IEquatable<GetUniversalScratchPadAreaResponse>,
                                    ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the class. 
        /// </summary>
        public GetUniversalScratchPadAreaResponse()
        {
        
            // Minimum and maximum are both 512, and the Val setter only accepts lists with these
            // same bounds, so every instance stays a 512-entry scratchpad.
            val = new BoundedList<byte>( 512 , 512 );
            
        }

		/// <summary>
		/// Represents scratchpad area's  new value
		/// </summary>
        public BoundedList<byte> Val
        {
            get
            {
                return val;
            }
            set
            {
                if(value == null)
                    throw new ArgumentNullException();
                        
                // Only the bounds are compared, not the current count; a list with matching bounds
                // is taken as it is.
                if(value.MinimumEntries != val.MinimumEntries || value.MaximumEntries != val.MaximumEntries)
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                // The list is stored by reference, so later edits through the caller's list change
                // this message too.
                val = value;
            }    
        }
        BoundedList<byte> val;



        /// <summary>
        /// Message ID for Get Universal Scratch Pad Area
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return GetUniversalScratchPadAreaDescriptor.MessageIDConstant;
            }
        }

        /// <summary>
        /// Determine equality between this instance and another instance of the same type for Get Universal Scratch Pad Area
        /// </summary>
        /// <returns>Return true if equal</returns>
        public bool Equals(GetUniversalScratchPadAreaResponse other)
        {
            if( other == null )
                return false;
            // Only the list entries are compared, so two responses with the same 512 bytes are
            // equal even when they hold different list objects.
            return
                this.Val.EntriesEqual( other.Val );

        }


        /// <summary>
        /// Serialize a Get Universal Scratch Pad Area 
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
            // One byte per entry, in list order; with a full list this writes exactly 512 bytes
            // and no length prefix.
            for( int i = 0; i < Val.Count; ++i )
                writer.Write( Val[i] );
        }
        
        /// <summary>
        /// De-serialize a Get Universal Scratch Pad Area 
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack( BinaryReader reader  )
        {
            // The count of the existing list decides how many bytes are read, so Val must already
            // hold its entries before unpacking; a short stream makes ReadByte throw.
            for( int i = 0; i < Val.Count; ++i )
                Val[i] = reader.ReadByte();
        }
        
        
        /// <summary>
        /// Get the length of this message when serialized 
        /// </summary>
        public int GetByteLength()
        {
            int size=0;
        
            // One byte per entry, for example 512 for a full scratchpad.
            size += Val.Count;
            return size;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        public GetUniversalScratchPadAreaResponse Clone()
        {
            GetUniversalScratchPadAreaResponse o = new GetUniversalScratchPadAreaResponse();
            
            // The list is cloned rather than shared so the copy can be edited without touching
            // this instance; the setter check passes because the clone keeps the 512 bounds.
            o.Val = ( BoundedList<byte> )Val.Clone();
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
        /// Convert to the set request message
        /// </summary>
        /// <returns>The set request.</returns>
        public SetUniversalScratchPadAreaRequest ToSetRequest()
        {
            SetUniversalScratchPadAreaRequest o = new SetUniversalScratchPadAreaRequest();
            
            // Cloned for the same reason, so the set request built from a read can be edited
            // without altering the response it came from.
            o.Val = ( BoundedList<byte> )Val.Clone();
            return o;
        }
        
        

    }
}
