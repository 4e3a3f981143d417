namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using OltCommunicationLib;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;
	
	
	/// <summary>
	/// Request for Get ONU Bridging Learning Table Mode.
	/// </summary>
	public class GetOnuBridgingLearningTableModeRequest : GetOnuBridgingLearningTableModeRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuBridgingLearningTableModeRequest>
	{
		/// <summary>
		/// Initializes a new instance of the GetOnuBridgingLearningTableModeRequest class
		/// </summary>
		public GetOnuBridgingLearningTableModeRequest()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the GetOnuBridgingLearningTableModeRequest class
		/// </summary>
		public GetOnuBridgingLearningTableModeRequest(PortLabel port) : 
				this()
		{
			// This goes through the Port setter of the base class. That class is not shown here,
			// so its null rules are not stated.
			Port = port;
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				// Message 682 must match the response and its descriptor. The paired set message
				// uses 683.
				return 682;
			}
		}
		
		/// <summary>
		/// Perform a non-throwing send of a Get ONU Bridging Learning Table Mode messages.  Return result of the action.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object.
		/// </param>
		/// <returns>
		/// Send operation result, including and response information that may have been gathered.
		/// </returns> 
		public GetOnuBridgingLearningTableModeRequest.SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuBridgingLearningTableModeResponse()));
		}
		
		/// <summary>
		/// Perform a throwing send of Get ONU Bridging Learning Table Mode messages.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object
		/// </param>
		/// <returns>
		/// Result object containing information about the message that was sent and any response received.
		/// </returns>
		public GetOnuBridgingLearningTableModeRequest.SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Perform a non-throwing send of a Get ONU Bridging Learning Table Mode messages.  Return result of the action.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object.
		/// </param>
		/// <param name="timeout">
		/// Timeout for the request
		/// </param>
		/// <returns>
		/// Send operation result, including and response information that may have been gathered.
		/// </returns> 
		public GetOnuBridgingLearningTableModeRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuBridgingLearningTableModeResponse(), timeout));
		}
		
		/// <summary>
		/// Perform a throwing send of Get ONU Bridging Learning Table Mode messages.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object
		/// </param>
		/// <param name="timeout">
		/// Timeout for the request
		/// </param>
		/// <returns>
		/// Result object containing information about the message that was sent and any response received.
		/// </returns>
		public GetOnuBridgingLearningTableModeRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Perform a non-throwing send of a Get ONU Bridging Learning Table Mode messages.  Return result of the action.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object.
		/// </param>
		/// <param name="timeoutMs">
		/// Timeout for the request
		/// </param>
		/// <returns>
		/// Send operation result, including and response information that may have been gathered.
		/// </returns> 
		public GetOnuBridgingLearningTableModeRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuBridgingLearningTableModeResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Perform a throwing send of Get ONU Bridging Learning Table Mode messages.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object
		/// </param>
		/// <param name="timeoutMs">
		/// Timeout for the request
		/// </param>
		/// <returns>
		/// Result object containing information about the message that was sent and any response received.
		/// </returns>
		public GetOnuBridgingLearningTableModeRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Provides a strongly-typed means of comparing a GetOnuBridgingLearningTableModeRequest to another instance
		/// </summary>
		/// <param name="other">
		/// The message to compare to.  Potentially null.
		/// </param>
		/// <returns>
		/// True if other is the same as the current parameters, false otherwise.
		/// </returns>
		public bool Equals(GetOnuBridgingLearningTableModeRequest other)
		{
			if ((other == null))
			{
				return false;
			}
			// Equality, Pack, Unpack and length all come from the base class, because this type
			// adds no fields of its own.
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the parameters of a GetOnuBridgingLearningTableModeRequest into a stream
		/// </summary>
		/// <param name="writer">
		/// Stream to serialize into
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Unpacks the parameters of a GetOnuBridgingLearningTableModeRequest from a stream
		/// </summary>
		/// <param name="reader">
		/// Stream to deserialize from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		/// <summary>
		/// Gets the length in bytes of the packed GetOnuBridgingLearningTableModeRequest.
		/// </summary>
		/// <returns>
		/// Length in bytes, number of bytes required when this GetOnuBridgingLearningTableModeRequest is serialized
		/// </returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		
		/// <summary>
		/// Returns a deep copy of this GetOnuBridgingLearningTableModeRequest.
		/// </summary>
		/// <returns>
		/// A deep copy of this GetOnuBridgingLearningTableModeRequest.
		/// </returns>
		public GetOnuBridgingLearningTableModeRequest Clone()
		{
			GetOnuBridgingLearningTableModeRequest clonedRequest = new GetOnuBridgingLearningTableModeRequest();
			// Port is cloned so the copy does not share a PortLabel with this request.
			clonedRequest.Port = this.Port.Clone();
			return clonedRequest;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Converts this GetOnuBridgingLearningTableModeRequest into an equivalent SetOnuBridgingLearningTableModeResponse.
		/// </summary>
		/// <returns>
		/// A SetOnuBridgingLearningTableModeResponse that matches this GetOnuBridgingLearningTableModeRequest as 
		/// closely as possible.
		/// </returns>
		public SetOnuBridgingLearningTableModeResponse ToSetResponse()
		{
			// Only Port carries over. The set response's other fields keep their defaults.
			SetOnuBridgingLearningTableModeResponse returnValue = new SetOnuBridgingLearningTableModeResponse();
			returnValue.Port = this.Port.Clone();
			return returnValue;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : 
					base(result)
			{
				// On success the reply's Port must equal the one requested. A mismatch throws even
				// from TrySend.
				if ((base.IsSuccess && (Request.Port.Equals(Response.Port) == false)))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}
			
			/// <summary>
			/// Request associated with the result
			/// </summary>
			public new GetOnuBridgingLearningTableModeRequest Request
			{
				get
				{
					return ((GetOnuBridgingLearningTableModeRequest)(base.Request));
				}
			}
			
			/// <summary>
			/// Response associated with the result, if there was one.
			/// </summary>
			public new GetOnuBridgingLearningTableModeResponse Response
			{
				get
				{
					return ((GetOnuBridgingLearningTableModeResponse)(base.Response));
				}
			}
		}
	}
}
