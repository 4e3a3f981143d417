using System;
using System.IO;
using System.Collections.Generic;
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
        SetUniversalScratchPadAreaRequest : PackableBase,
                                   IMessageRequest, IEquatable<SetUniversalScratchPadAreaRequest>,
                                    ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the class. 
        /// </summary>
        public SetUniversalScratchPadAreaRequest()
        {
        
            // Both bounds are 512, and the setter only accepts lists with the same bounds.
            val = new BoundedList<byte>( 512 , 512 );
            
        }
        
		/// <summary>
		/// Initializes a new instance of the <see cref="SetUniversalScratchPadAreaRequest"/>.
		/// <param name="val">Specifies the new value</param>
		/// </summary>
        public SetUniversalScratchPadAreaRequest( IEnumerable<byte> val ):
        this()
        {
            // Entries are appended to the empty 512-bound list; what happens when the input holds
            // more or fewer than 512 bytes is left to BoundedList.
            Val.AddRange( val );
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
                        
                // Only the bounds are checked, not the number of entries already held.
                if(value.MinimumEntries != val.MinimumEntries || value.MaximumEntries != val.MaximumEntries)
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                // The list is kept by reference, not copied.
                val = value;
            }    
        }
        BoundedList<byte> val;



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
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt)
		{
		    // The empty set response gets the reply unpacked into it; it has no fields, so only
		    // the send outcome is carried.
		    return new SendResult(olt.Send(this, new SetUniversalScratchPadAreaResponse()));
		}
		
		
		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <param name="timeout">How long to wait for the OLT to respond.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
		    return new SendResult(olt.Send(this, new SetUniversalScratchPadAreaResponse(), timeout));
		}
		
		
		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <param name="timeoutMs">How long to wait for the OLT to respond.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
		    return new SendResult(olt.Send(this, new SetUniversalScratchPadAreaResponse(), timeoutMs));
		}

        /// <summary>
        /// Determine equality between this instance and another instance of the same type for Set Universal Scratch Pad Area
        /// </summary>
        /// <returns>Return true if equal</returns>
        public bool Equals(SetUniversalScratchPadAreaRequest other)
        {
            if( other == null )
                return false;
            // Equality depends only on the byte entries, not on which list object holds them.
            return
                this.Val.EntriesEqual( other.Val );

        }


        /// <summary>
        /// Serialize a Set Universal Scratch Pad Area 
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
            // Writes one byte per entry with no length prefix, so the receiver must already expect
            // 512 bytes.
            for( int i = 0; i < Val.Count; ++i )
                writer.Write( Val[i] );
        }
        
        /// <summary>
        /// De-serialize a Set Universal Scratch Pad Area 
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack( BinaryReader reader  )
        {
            // Reads as many bytes as Val already holds, so a Val with no entries reads nothing.
            for( int i = 0; i < Val.Count; ++i )
                Val[i] = reader.ReadByte();
        }
        
        
        /// <summary>
        /// Get the length of this message when serialized 
        /// </summary>
        public int GetByteLength()
        {
            int size=0;
        
            // One byte per entry, for example 512 bytes for a full area.
            size += Val.Count;
            return size;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        public SetUniversalScratchPadAreaRequest Clone()
        {
            SetUniversalScratchPadAreaRequest o = new SetUniversalScratchPadAreaRequest();
            
            // Cloned so that the copy and this request do not share a list.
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
        /// Convert to the get response message
        /// </summary>
        /// <returns>The get response.</returns>
        public GetUniversalScratchPadAreaResponse ToGetResponse()
        {
            GetUniversalScratchPadAreaResponse o = new GetUniversalScratchPadAreaResponse();
            
            // Cloned so editing the resulting response leaves this request's bytes unchanged.
            o.Val = ( BoundedList<byte> )Val.Clone();
            return o;
        }
        
        /// <summary>
        /// Result of sending a Set Universal Scratch Pad Area request.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result ) :
            base( result )
            {
                // The local is assigned but never read.
                bool isSuccess = IsSuccess;
            }

            /// <summary>
            /// The request that was sent.
            /// </summary>
            public new SetUniversalScratchPadAreaRequest Request
            {
                get
                {
                    // The cast through object throws if the base holds a request of another type.
                    return ( SetUniversalScratchPadAreaRequest )( object )base.Request;
                }
            }

            /// <summary>
            /// The response that was received.
            /// </summary>
            public new SetUniversalScratchPadAreaResponse Response
            {
                get
                {
                    // The cast throws if the base holds a response of another type.
                    return ( SetUniversalScratchPadAreaResponse )( object )base.Response;
                }
            }
        }

    }
}
