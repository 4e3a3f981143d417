using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request with message ID 472. The OLT replies with the matching response type, and SendResult
	/// requires that reply to echo the same DestID.
	/// </summary>
	public class ClearAllDestinationDynamicEntriesRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<ClearAllDestinationDynamicEntriesRequest>
	{
		/// <summary>
		/// Creates a new ClearAllDestinationDynamicEntriesRequest instance.
		/// </summary>
		public ClearAllDestinationDynamicEntriesRequest()
		{
			destID = 0;
		}
		
		/// <summary>
		/// Creates a new ClearAllDestinationDynamicEntriesRequest instance.
		/// </summary>
		/// <param name="destID">Target destination ID</param>
		public ClearAllDestinationDynamicEntriesRequest(ushort destID)
			:this()
		{
			this.DestID = destID;
		}

		private ushort destID;

		/// <summary>
		/// Accesses the DestID Field.
		/// </summary>
		[Description("Target destination ID")]
		public ushort DestID
		{
			get { return destID; }
			set
			{
				// The early return suppresses PropertyChanged when the value does not change, so
				// bound listeners see only real changes.
				if (value == DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		ushort IMessagePart.MessageID
		{
			// This must equal the response's MessageID and the descriptor's ID, 472, or replies
			// cannot be paired with requests.
			get { return 472; }
		}
		
		/// <param name="olt">OltCommunication object over which the message will be sent.</param>
		/// <returns>A class containing all of the results of the request / response, including
		/// information about success of the send/ receive, the request and response messages.</returns>
		/// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
		/// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
		/// <exception cref="ArgumentNullException">If the Olt communication listener has not 
		/// been set.  Indicates a bug in the library.</exception>
        public ClearAllDestinationDynamicEntriesRequest.SendResult TrySend(OltCommunication olt)
        {
	        // A null olt throws here, before any send, which is the ArgumentNullException case
	        // documented above. The TrySend variants do not inspect the response status; the Send
	        // variants call ThrowErrorExceptions for that.
	        return new SendResult(olt.Send(this, new ClearAllDestinationDynamicEntriesResponse()));
        }


        /// <param name="olt">OltCommunication object over which the message will be sent.</param>
        /// <returns>A class containing all of the results of the request / response, including
        /// information about success of the send/ receive, the request and response messages.</returns>
        /// <exception cref="ResponseException">Thrown if the OLT returns a response message with a 
        /// non - zero StatusCode, indicating that the request failed.</exception>
        /// <exception cref="MessageUnpackException">If the response message cannot be unpacked.
        /// This indicates a communication problem, or more likely a problem with the library.</exception>
        /// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
        /// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
        /// <exception cref="ArgumentNullException">If the Olt communication listener has not 
        /// been set.  Indicates a bug in the library.</exception>
        public ClearAllDestinationDynamicEntriesRequest.SendResult Send(OltCommunication olt)
        {
	        // Send differs from TrySend only in raising the error exceptions held by the result.
	        SendResult result = TrySend(olt);
	        result.ThrowErrorExceptions();
	        return result;
        }


		/// <param name="olt">OltCommunication object over which the message will be sent.</param>
		/// <param name="timeout">Timeout for the resulting listener; the maximum amount of time to wait for the message to be received from the OLT.</param>
		/// <returns>A class containing all of the results of the request / response, including
		/// information about success of the send/ receive, the request and response messages.</returns>
		/// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
		/// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
		/// <exception cref="ArgumentNullException">If the Olt communication listener has not 
		/// been set.  Indicates a bug in the library.</exception>
        public ClearAllDestinationDynamicEntriesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
	        return new SendResult(olt.Send(this, new ClearAllDestinationDynamicEntriesResponse(), timeout));
        }


        /// <param name="olt">OltCommunication object over which the message will be sent.</param>
        /// <param name="timeout">Timeout for the resulting listener; the maximum amount of time to wait for the message to be received from the OLT.</param>
        /// <returns>A class containing all of the results of the request / response, including
        /// information about success of the send/ receive, the request and response messages.</returns>
        /// <exception cref="ResponseException">Thrown if the OLT returns a response message with a 
        /// non - zero StatusCode, indicating that the request failed.</exception>
        /// <exception cref="MessageUnpackException">If the response message cannot be unpacked.
        /// This indicates a communication problem, or more likely a problem with the library.</exception>
        /// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
        /// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
        /// <exception cref="ArgumentNullException">If the Olt communication listener has not 
        /// been set.  Indicates a bug in the library.</exception>
        public ClearAllDestinationDynamicEntriesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
	        SendResult result = TrySend(olt, timeout);
	        result.ThrowErrorExceptions();
	        return result;
        }


		/// <param name="olt">OltCommunication object over which the message will be sent.</param>
		/// <param name="timeoutMs">Timeout for the resulting listener; the maximum amount of time to wait for the message to be received from the OLT.</param>
		/// <returns>A class containing all of the results of the request / response, including
		/// information about success of the send/ receive, the request and response messages.</returns>
		/// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
		/// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
		/// <exception cref="ArgumentNullException">If the Olt communication listener has not 
		/// been set.  Indicates a bug in the library.</exception>
        public ClearAllDestinationDynamicEntriesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
	        return new SendResult(olt.Send(this, new ClearAllDestinationDynamicEntriesResponse(), timeoutMs));
        }


        /// <param name="olt">OltCommunication object over which the message will be sent.</param>
        /// <param name="timeoutMs">Timeout for the resulting listener; the maximum amount of time to wait for the message to be received from the OLT.</param>
        /// <returns>A class containing all of the results of the request / response, including
        /// information about success of the send/ receive, the request and response messages.</returns>
        /// <exception cref="ResponseException">Thrown if the OLT returns a response message with a 
        /// non - zero StatusCode, indicating that the request failed.</exception>
        /// <exception cref="MessageUnpackException">If the response message cannot be unpacked.
        /// This indicates a communication problem, or more likely a problem with the library.</exception>
        /// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
        /// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
        /// <exception cref="ArgumentNullException">If the Olt communication listener has not 
        /// been set.  Indicates a bug in the library.</exception>
        public ClearAllDestinationDynamicEntriesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
	        SendResult result = TrySend(olt, timeoutMs);
	        result.ThrowErrorExceptions();
	        return result;
        }


		/// <summary>
		/// A class containing the complete results of a communication with the OLT.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			    // The ID check runs only on success, because a failed exchange may have no usable
			    // response to compare.
			    if (IsSuccess)
    			{
        			// Verify that the Request's ID fields match the Response's
        			if (!Request.DestID.Equals(Response.DestID))
        			{
        				// The exception is raised in the constructor, so even TrySend throws on a
        				// mismatched reply instead of returning a result.
        				throw new IDFieldMismatchException(string.Format(
        					"ID field mismatch! DestID value was {0}, is now {1}",
        					Request.DestID, Response.DestID
        				));
        			}
        		}
			}

			/// <summary>
			/// The request message.  Same as SendMessageResponse.Request.
			/// </summary>
			public new ClearAllDestinationDynamicEntriesRequest Request { get { return (ClearAllDestinationDynamicEntriesRequest)base.Request; } }
			
			/// <summary>
			/// The response message.  Same as SendMessageResponse.Response.
			/// </summary>
			public new ClearAllDestinationDynamicEntriesResponse Response { get { return (ClearAllDestinationDynamicEntriesResponse)base.Response; } }
		}
		
		/// <summary>
		/// Wire layout: DestID as a two-byte ushort in little-endian order. Pack, Unpack and
		/// GetByteLength must stay in step.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpack assigns through the property, so reading a different value raises
				// PropertyChanged.
				DestID = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("DestID"); }

		}

		/// <summary>
		/// Return the length of this message when it is packed.
		/// </summary>
		public virtual int GetByteLength()
    	{
        	// Fixed size of 2 bytes for DestID; if fields are added to Pack, this count must be
        	// updated too.
        	int bytelen = 0;
        	
        	// DestID
        	bytelen += 2;
        	return bytelen;
    	}
    	
    	
    	public ClearAllDestinationDynamicEntriesRequest Clone()
		{
			ClearAllDestinationDynamicEntriesRequest result = new ClearAllDestinationDynamicEntriesRequest();
			result.DestID = DestID;
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Equals is not paired with an override of GetHashCode, so instances should not be used as
		/// keys in hash-based collections.
		/// </summary>
		public bool Equals(ClearAllDestinationDynamicEntriesRequest other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			return true;
		}
	}
}
