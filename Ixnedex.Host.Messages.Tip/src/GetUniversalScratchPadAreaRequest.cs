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
        GetUniversalScratchPadAreaRequest : PackableBase,
                                   IMessageRequest, IEquatable<GetUniversalScratchPadAreaRequest>,
                                    ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the class. 
        /// </summary>
        public GetUniversalScratchPadAreaRequest()
        {

        }

        /// <summary>
        /// Message ID for Get Universal Scratch Pad Area
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // The ID comes from the descriptor constant so the request, its response and the
                // descriptor cannot drift apart; changing the constant changes all three together.
                return GetUniversalScratchPadAreaDescriptor.MessageIDConstant;
            }
        }

		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt)
		{
		    // A fresh empty response is handed over for the reply to be unpacked into; its
		    // 512-entry list fixes how many bytes are read back.
		    return new SendResult(olt.Send(this, new GetUniversalScratchPadAreaResponse()));
		}
		
		
		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <param name="timeout">How long to wait for the OLT to respond.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
		    return new SendResult(olt.Send(this, new GetUniversalScratchPadAreaResponse(), timeout));
		}
		
		
		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <param name="timeoutMs">How long to wait for the OLT to respond.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
		    return new SendResult(olt.Send(this, new GetUniversalScratchPadAreaResponse(), timeoutMs));
		}

        /// <summary>
        /// Determine equality between this instance and another instance of the same type for Get Universal Scratch Pad Area
        /// </summary>
        /// <returns>Return true if equal</returns>
        public bool Equals(GetUniversalScratchPadAreaRequest other)
        {
            // Any two non-null requests are equal because this message carries no fields.
            if( other == null )
                return false;
            return true;
        }


        /// <summary>
        /// Serialize a Get Universal Scratch Pad Area 
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
        
        }
        
        /// <summary>
        /// De-serialize a Get Universal Scratch Pad Area 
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
            // The request has no payload, so its serialized length is zero and Pack and Unpack
            // write and read nothing.
            int size=0;
        
            return size;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        public GetUniversalScratchPadAreaRequest Clone()
        {
            GetUniversalScratchPadAreaRequest o = new GetUniversalScratchPadAreaRequest();
            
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
        /// Convert to the set response message
        /// </summary>
        /// <returns>The set response.</returns>
        public SetUniversalScratchPadAreaResponse ToSetResponse()
        {
            // The set response has no fields either, so there is nothing to copy across.
            SetUniversalScratchPadAreaResponse o = new SetUniversalScratchPadAreaResponse();
            
            return o;
        }
        
        /// <summary>
        /// Result of sending a Get Universal Scratch Pad Area request.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result ) :
            base( result )
            {
                // The success flag is read once here but the local is never used; the result still
                // exposes IsSuccess from the base.
                bool isSuccess = IsSuccess;
            }

            /// <summary>
            /// The request that was sent.
            /// </summary>
            public new GetUniversalScratchPadAreaRequest Request
            {
                get
                {
                    // The double cast through object compiles whatever the base property's static
                    // type is; it throws if the stored request is of another type.
                    return ( GetUniversalScratchPadAreaRequest )( object )base.Request;
                }
            }

            /// <summary>
            /// The response that was received.
            /// </summary>
            public new GetUniversalScratchPadAreaResponse Response
            {
                get
                {
                    // Same cast as the request; an invalid cast is thrown if the base holds a
                    // response of a different type.
                    return ( GetUniversalScratchPadAreaResponse )( object )base.Response;
                }
            }
        }

    }
}
