using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	///    Message ID #89: Get OLT Priority Copy Mapping
	/// </summary>
	public class GetOltPriorityCopyMappingRequest : GetOltPriorityCopyMappingRequestBase, IMessageRequest, IEquatable<GetOltPriorityCopyMappingRequest> 

	{
	  
	  /// <summary>
	  /// Default constructor
	  /// </summary>
	  public GetOltPriorityCopyMappingRequest() 
		{
		}

	  /// <summary>
	  /// Constructor with initial values specified
		/// </summary>
		public GetOltPriorityCopyMappingRequest(IList<byte> setToZero) : this () 
				{
        // The supplied bytes are put into the existing SetToZero list through SetEntries rather
        // than replacing the list.
        SetToZero.SetEntries(setToZero);
		}

	  /// <summary>
	  /// Message ID for request message
	  /// </summary>
	  UInt16 IMessagePart.MessageID { get { return 89; } }

		/// <summary>
		/// Sends the message and attempts to parse the response
		/// </summary>
		/// <param name="olt">The OltCommunication object that will send the message</param>
		/// <returns>The results of the send operation, contains the successfully parsed response (if any)</returns>
    public new SendResult TrySend(OltCommunication olt) {
			// Every send creates a new response object for the connection to fill, so results from
			// separate sends never share a response.
			return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse()));
		}

		/// <summary>
		/// Sends the message and attempts to parse the response and throws an exception if an error occurs during sending
		/// </summary>
		/// <param name="olt">The OltCommunication object that will send the message</param>
		/// <returns>The results of the send operation, contains the successfully parsed response</returns>
		/// <exception cref="OltCommunicationLib.CommException">If a communication error occurs</exception>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the response could not be parsed</exception>
    public new SendResult Send(OltCommunication olt) {
      // The Send variants differ from TrySend only in calling ThrowErrorExceptions. A failed send
      // or a reply that cannot be parsed then surfaces as an exception instead of a result flag.
      SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

		/// <summary>
		/// Sends the message with the specified timeout and attempts to parse the response
		/// </summary>
		/// <param name="olt">The OltCommunication object that will send the message</param>
		/// <param name="timeout">The amount of time to wait for a response</param>
		/// <returns>The results of the send operation, contains the successfully parsed response (if any)</returns>
    public new SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse(), timeout));
		}

		/// <summary>
		/// Sends the message and attempts to parse the response
		/// </summary>
		/// <param name="olt">The OltCommunication object that will send the message</param>
		/// <param name="timeout">The amount of time to wait for a response</param>
		/// <returns>The results of the send operation, contains the successfully parsed response</returns>
		/// <exception cref="OltCommunicationLib.CommException">If a communication error occurs</exception>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the response could not be parsed</exception>
    public new SendResult Send(OltCommunication olt, TimeSpan timeout) {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

		/// <summary>
		/// Sends the message with the specified timeout and attempts to parse the response
		/// </summary>
		/// <param name="olt">The OltCommunication object that will send the message</param>
		/// <param name="timeoutMs">The amount of time in milliseconds to wait for a response</param>
		/// <returns>The results of the send operation, contains the successfully parsed response (if any)</returns>
    public new SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the message and attempts to parse the response
		/// </summary>
		/// <param name="olt">The OltCommunication object that will send the message</param>
		/// <param name="timeoutMs">The amount of time in milliseconds to wait for a response</param>
		/// <returns>The results of the send operation, contains the successfully parsed response</returns>
		/// <exception cref="OltCommunicationLib.CommException">If a communication error occurs</exception>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the response could not be parsed</exception>
    public new SendResult Send(OltCommunication olt, int timeoutMs) {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }

		/// <summary>
		/// Result of sending a GetOltPriorityCopyMappingRequest message
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
		  /// <summary>
		  /// Wraps the generic send result so Request and Response come back as this message's
		  /// types. Response is only meaningful after a successful send.
		  /// </summary>
		  internal SendResult(SendMessageResponse result 
      ) : base(result) 
      {
      }

      /// <summary>
      /// Gets the request that was sent
      /// </summary>
      public new GetOltPriorityCopyMappingRequest Request { get { return (GetOltPriorityCopyMappingRequest)base.Request; } }

      /// <summary>
      /// Gets the response if successfully parsed
      /// </summary>
      public new GetOltPriorityCopyMappingResponse Response { get { return (GetOltPriorityCopyMappingResponse)base.Response; } }
		}

		/// <summary>
		/// Determines if the specified object is equal to the current object
		/// </summary>
		/// <param name="other">The object to compare against</param>
		/// <returns>True if they are equal, otherwise false</returns>
    public bool Equals(GetOltPriorityCopyMappingRequest other) {
      if (other == null) return false;
      // This type adds no fields, so equality is exactly the base comparison.
      return base.Equals(other );	    
		}

		/// <summary>
    /// Serializes the GetOltPriorityCopyMappingRequest to a byte array. 
		/// </summary>
		/// <param name="writer">BinaryWriter to use for serialization</param>
		/// 
    public override void Pack(BinaryWriter writer) {
      // The request body is whatever the base class writes, which is the reserved SetToZero bytes.
      base.Pack(writer);
		}

		/// <summary>
    /// Deserializes the GetOltPriorityCopyMappingRequest from a byte array. 
		/// </summary>
		/// <param name="reader">BinaryReader to use for deserialization</param>
    public override void Unpack(BinaryReader reader) {
      base.Unpack(reader);
		}

		/// <summary>
    /// Gets the number of bytes required to serialize the GetOltPriorityCopyMappingRequest
		/// </summary>
		/// <returns>Number of bytes</returns>
    public override int GetByteLength() {
      int retVal = base.GetByteLength();
      return retVal;
		}

    /// <summary>
    /// Clones the GetOltPriorityCopyMappingRequest object
    /// </summary>
    /// <returns></returns>
    public new GetOltPriorityCopyMappingRequest Clone() {
      // Only SetToZero is copied, as it is the request's only field. The list is cloned so the
      // copy can change it without affecting this object.
      var result = new GetOltPriorityCopyMappingRequest();
      result.SetToZero = SetToZero.Clone();
      return result;
    }

		object ICloneable.Clone() {
			return Clone();
		}

    /// <summary>
    /// Converts the GetOltPriorityCopyMappingRequest to a SetOltPriorityCopyMappingResponse
    /// </summary>
    public new SetOltPriorityCopyMappingResponse ToSetResponse() {
     // A get request and a set response carry the same body, so only the reserved bytes are moved
     // across.
     SetOltPriorityCopyMappingResponse result = new SetOltPriorityCopyMappingResponse(); 
      result.SetToZero = SetToZero.Clone();
      return result;
    }

	}
}
