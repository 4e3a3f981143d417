using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT Bridging Configuration 
    /// Returns Bridging configuration settings.
    /// </summary>
    [MessageDescriptor(
    typeof(GetOltBridgingConfigurationDescriptor))]
    public sealed class
        GetOltBridgingConfigurationRequest : PackableBase,
                                   IMessageRequest, IEquatable<GetOltBridgingConfigurationRequest>,
                                    ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the class. 
        /// </summary>
        public GetOltBridgingConfigurationRequest()
        {

        }

        /// <summary>
        /// Message ID for Get OLT Bridging Configuration
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // The ID is a literal here, not a descriptor constant, so it must be kept in step
                // with the descriptor by hand.
                return 79;
            }
        }

		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt)
		{
		    // The fresh response's fields are filled when the reply is unpacked.
		    return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse()));
		}
		
		
		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <param name="timeout">How long to wait for the OLT to respond.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
		    return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse(), timeout));
		}
		
		
		/// <summary>
		/// Send the request to the OLT.
		/// </summary>
		/// <param name="olt">The OLT to send the request to.</param>
		/// <param name="timeoutMs">How long to wait for the OLT to respond.</param>
		/// <returns>A <see cref="SendResult" /> that contains the result of the send.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
		    return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse(), timeoutMs));
		}

        /// <summary>
        /// Determine equality between this instance and another instance of the same type for Get OLT Bridging Configuration
        /// </summary>
        /// <returns>Return true if equal</returns>
        public bool Equals(GetOltBridgingConfigurationRequest other)
        {
            if( other == null )
                return false;
            // No fields, so every non-null instance is equal.
            return true;
        }


        /// <summary>
        /// Serialize a Get OLT Bridging Configuration 
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
        
        }
        
        /// <summary>
        /// De-serialize a Get OLT Bridging Configuration 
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
            // The request body is empty; only the message ID identifies it.
            int size=0;
        
            return size;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        public GetOltBridgingConfigurationRequest Clone()
        {
            GetOltBridgingConfigurationRequest o = new GetOltBridgingConfigurationRequest();
            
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
        public SetOltBridgingConfigurationResponse ToSetResponse()
        {
            // The set response is created empty; this request has nothing to copy.
            SetOltBridgingConfigurationResponse o = new SetOltBridgingConfigurationResponse();
            
            return o;
        }
        
        /// <summary>
        /// Result of sending a Get OLT Bridging Configuration request.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult( SendMessageResponse result ) :
            base( result )
            {
                // The local copy of IsSuccess is not used afterwards.
                bool isSuccess = IsSuccess;
            }

            /// <summary>
            /// The request that was sent.
            /// </summary>
            public new GetOltBridgingConfigurationRequest Request
            {
                get
                {
                    // Throws an invalid cast if the base request is not this type.
                    return ( GetOltBridgingConfigurationRequest )( object )base.Request;
                }
            }

            /// <summary>
            /// The response that was received.
            /// </summary>
            public new GetOltBridgingConfigurationResponse Response
            {
                get
                {
                    // Throws an invalid cast if the base response is not this type.
                    return ( GetOltBridgingConfigurationResponse )( object )base.Response;
                }
            }
        }

    }
}
