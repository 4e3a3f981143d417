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
	/// Request with message ID 700: a DestID plus a MAC address. The reply echoes only DestID.
	/// </summary>
	public class AddDestinationStaticEntryWithOverwriteDynamicRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<AddDestinationStaticEntryWithOverwriteDynamicRequest>
	{
		/// <summary>
		/// Creates a new AddDestinationStaticEntryWithOverwriteDynamicRequest instance.
		/// </summary>
		public AddDestinationStaticEntryWithOverwriteDynamicRequest()
		{
			destID = 0;
			// Starts with a non-null MAC, because the Mac setter rejects null and Pack and Unpack
			// use the existing instance.
			mac = new MacAddress();
		}
		
		/// <summary>
		/// Creates a new AddDestinationStaticEntryWithOverwriteDynamicRequest instance.
		/// </summary>
		/// <param name="destID">Target destination ID</param>
		/// <param name="mac">MAC address associated with the specified PAS static entry</param>
		public AddDestinationStaticEntryWithOverwriteDynamicRequest(ushort destID, MacAddress mac)
			:this()
		{
			// Properties are set in order through the setters, so passing a null mac throws
			// ArgumentNullException after the constructor has run.
			this.DestID = destID;
			this.Mac = mac;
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
				if (value == DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		private MacAddress mac;

		/// <summary>
		/// Accesses the Mac Field.
		/// </summary>
		[Description("MAC address associated with the specified PAS static entry")]
		public MacAddress Mac
		{
			get { return mac; }
			set
			{
				// The reference comparison comes first, so assigning null throws only while the
				// current MAC is non-null; the constructor guarantees that.
				if (value == Mac) return;
				if (value == null) throw new ArgumentNullException();
				mac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
			}
		}

		ushort IMessagePart.MessageID
		{
			// Must match the response's ID, 700, for replies to be paired with requests.
			get { return 700; }
		}
		
		/// <param name="olt">OltCommunication object over which the message will be sent.</param>
		/// <returns>A class containing all of the results of the request / response, including
		/// information about success of the send/ receive, the request and response messages.</returns>
		/// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
		/// Typically indicates a communication problem, or the OLT's failure to respond.</exception>
		/// <exception cref="ArgumentNullException">If the Olt communication listener has not 
		/// been set.  Indicates a bug in the library.</exception>
        public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult TrySend(OltCommunication olt)
        {
	        // A null olt throws before sending. The response's status is not checked here; the
	        // Send variants call ThrowErrorExceptions for that.
	        return new SendResult(olt.Send(this, new AddDestinationStaticEntryWithOverwriteDynamicResponse()));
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
        public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult Send(OltCommunication olt)
        {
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
        public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
	        return new SendResult(olt.Send(this, new AddDestinationStaticEntryWithOverwriteDynamicResponse(), timeout));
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
        public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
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
        public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
	        return new SendResult(olt.Send(this, new AddDestinationStaticEntryWithOverwriteDynamicResponse(), timeoutMs));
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
        public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult Send(OltCommunication olt, int timeoutMs)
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
			    // Only DestID is compared, because the response carries no MAC to check against
			    // the request.
			    if (IsSuccess)
    			{
        			// Verify that the Request's ID fields match the Response's
        			if (!Request.DestID.Equals(Response.DestID))
        			{
        				// Thrown from the constructor, so TrySend also throws on a mismatched
        				// reply instead of returning a result.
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
			public new AddDestinationStaticEntryWithOverwriteDynamicRequest Request { get { return (AddDestinationStaticEntryWithOverwriteDynamicRequest)base.Request; } }
			
			/// <summary>
			/// The response message.  Same as SendMessageResponse.Response.
			/// </summary>
			public new AddDestinationStaticEntryWithOverwriteDynamicResponse Response { get { return (AddDestinationStaticEntryWithOverwriteDynamicResponse)base.Response; } }
		}
		
		/// <summary>
		/// Wire layout: a two-byte little-endian DestID followed by the packed MAC, 8 bytes in
		/// total according to GetByteLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);

            Mac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("DestID"); }

			try
			{
                // Unpacks into the existing MAC instance, so no PropertyChanged event is raised
                // for Mac and anyone holding the old reference sees the new value.
                Mac.Unpack(reader);
			}
			catch (Exception) { throw new MessageUnpackException("Mac"); }

		}

		/// <summary>
		/// Return the length of this message when it is packed.
		/// </summary>
		public virtual int GetByteLength()
    	{
        	int bytelen = 0;
        	
        	// DestID
        	bytelen += 2;
        	
        	// Mac
        	bytelen += 6;
        	return bytelen;
    	}
    	
    	
    	public AddDestinationStaticEntryWithOverwriteDynamicRequest Clone()
		{
			AddDestinationStaticEntryWithOverwriteDynamicRequest result = new AddDestinationStaticEntryWithOverwriteDynamicRequest();
			result.DestID = DestID;
			// A deep copy, so changing the clone's MAC leaves the original unchanged.
			result.Mac = (MacAddress)Mac.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(AddDestinationStaticEntryWithOverwriteDynamicRequest other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			if (!Mac.Equals(other.Mac)) return false;
			return true;
		}
	}
}
