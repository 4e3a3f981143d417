using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get ONU Queue Rate Control Request
	/// 
	/// </summary>
	public class GetOnuQueueRateControlRequest : GetOnuQueueRateControlRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuQueueRateControlRequest>
	{
        /// <summary>
        /// Create a new object initialized to default values.
        /// </summary>
		public GetOnuQueueRateControlRequest()
		{}
		
        /// <summary>
        /// Create a new object and fill in the values.
        /// </summary>
		public GetOnuQueueRateControlRequest(MacAddress onu):this()
		{
			Onu = onu;
		}
		

		
		/// <summary>
		/// The Get request and its response share message ID 0x008B; the matching Set messages use
		/// 0x008C.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x008B; } }


        /// <summary>
        /// Send this message request to the OLT with the default timeout. 
        /// Returns exceptions on error: error, timeout, CRC, etc.
        /// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for each send for the OLT connection to fill
			// from the reply.
			return new SendResult(olt.Send(this, new GetOnuQueueRateControlResponse()));
		}
		
        /// <summary>
        /// Send this message request to the OLT with the default timeout. 
        /// Throws exceptions on error: error, timeout, CRC, etc.
        /// If successful, creates a copy of this object with the response.
        /// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Throws on error, timeout or CRC failure; otherwise the same result is returned as
			// from TrySend.
			result.ThrowErrorExceptions();
			return result;
		}
		
        /// <summary>
        /// Send this message request to the OLT with the indicated response timeout. 
        /// Returns exceptions on error: error, timeout, CRC, etc.        
        /// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuQueueRateControlResponse(), timeout));
		}
		
        /// <summary>
        /// Send this message request to the OLT with the indicated response timeout. 
        /// Throws exceptions on error: error, timeout, CRC, etc.
        /// If successful, creates a copy of this object with the response.
        /// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
        /// <summary>
        /// Send this message request to the OLT with the indicated response timeout. 
        /// Returns exceptions on error: error, timeout, CRC, etc.
        /// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuQueueRateControlResponse(), timeoutMs));
		}
		
        /// <summary>
        /// Send this message request to the OLT with the indicated response timeout. 
        /// Throws exceptions on error: error, timeout, CRC, etc.
        /// If successful, creates a copy of this object with the response.
        /// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}



        /// <summary>
        /// Create the corresponding Set response from the source request object.
        /// </summary>
		public SetOnuQueueRateControlResponse ToSetResponse()
		{
			SetOnuQueueRateControlResponse response = new SetOnuQueueRateControlResponse();
			// The MAC address is cloned so the new Set response does not share it with this
			// request.
			response.Onu = Onu.Clone();
			return response;
		}

        /// <summary>
        /// Compare if all the values of this and other are equal. 
        /// List properties are compared element by element.
        /// </summary>
		public bool Equals(GetOnuQueueRateControlRequest other)
		{
			if (other == null)
				return false;
				
			return base.Equals(other);
		}

        /// <summary>
        /// Convert this object's data to a byte array
        /// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

        /// <summary>
        /// Convert a byte array to this object's data
        /// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
        /// <summary>
        /// Get the number of bytes expected to encode this object.
        /// </summary>
		public override int GetByteLength()
		{
			int bytes = base.GetByteLength();
			
			return bytes;
		}

        /// <summary>
        /// Make a deep copy of this object.
        /// </summary>
		public new GetOnuQueueRateControlRequest Clone()
		{
			GetOnuQueueRateControlRequest val = new GetOnuQueueRateControlRequest();
			// A new MAC address copy, so changing the clone's Onu does not affect this request.
			val.Onu = Onu.Clone();
			return val;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	    
		
		/// <summary>
		/// Return object type for this message's response to the original request.
		/// Holds the request, response, and flags for send success, timeout, and CRC failure.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
            /// <summary>
            /// Create a new SendResult from an existing SendMessageResponse.
            /// </summary>
			internal SendResult (SendMessageResponse result)
			    :base(result){
			    // A successful reply for a different ONU is rejected. A failed send skips this
			    // check, because Response may be null.
			    if (IsSuccess && !(Request.Onu.Equals(Response.Onu))) throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",Request.Onu,Response.Onu));
			}
			
            /// <summary>
            /// Original request object.
            /// </summary>
			public new GetOnuQueueRateControlRequest Request
			{
				// The cast holds because TrySend always passes this request type as the request.
				get{ return (GetOnuQueueRateControlRequest)(base.Request); }
			}
			
            /// <summary>
            /// Response received. Null if send failed.
            /// </summary>
			public new GetOnuQueueRateControlResponse Response
			{
				get{ return (GetOnuQueueRateControlResponse)(base.Response); }
			}
			
		}
	}
}
