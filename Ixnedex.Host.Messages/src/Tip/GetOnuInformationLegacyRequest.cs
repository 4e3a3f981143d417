namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Ixnedex.Host.MessageFramework;
	using OltCommunicationLib;
	using Utilities;
	
	
	/// <summary>
	/// Request for Get ONU Information (Legacy).
	/// </summary>
	public class GetOnuInformationLegacyRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOnuInformationLegacyRequest>
	{
		/// <summary>
		/// Starts as a fresh MacAddress from the default constructor, so Pack, Equals and Clone
		/// never meet a null address on a newly built request.
		/// </summary>
		private MacAddress linkMac;
		
		/// <summary>
		/// Initializes a new instance of the GetOnuInformationLegacyRequest class
		/// </summary>
		public GetOnuInformationLegacyRequest()
		{
			this.linkMac = new MacAddress();
		}
		
		/// <summary>
		/// Initializes a new instance of the GetOnuInformationLegacyRequest class
		/// </summary>
		public GetOnuInformationLegacyRequest(MacAddress linkMac) : 
				this()
		{
			LinkMac = linkMac;
		}
		
		/// <summary>
		/// ONU to gather information about
		/// </summary>
		public MacAddress LinkMac
		{
			get
			{
				return this.linkMac;
			}
			set
			{
				// Assigning the same value raises no PropertyChanged. The check runs before the
				// null test, so null still reaches the throw because the field is never null.
				if ((value == this.LinkMac))
				{
					return;
				}
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				linkMac = value;
				// Raised only after the field changes, so listeners that read LinkMac see the new
				// address.
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}

		/// <summary>
		/// Message number 19 must match the response's MessageID and the 19 given to
		/// GetOnuInformationLegacyDescriptor, or requests and replies will not pair up.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 19;
			}
		}
		
		/// <summary>
		/// Perform a non-throwing send of a Get ONU Information (Legacy) messages.  Return result of the action.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object.
		/// </param>
		/// <returns>
		/// Send operation result, including and response information that may have been gathered.
		/// </returns> 
		public GetOnuInformationLegacyRequest.SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is handed to the send call as the target that the reply is
			// unpacked into.
			return new SendResult(olt.Send(this, new GetOnuInformationLegacyResponse()));
		}
		
		/// <summary>
		/// Perform a throwing send of Get ONU Information (Legacy) messages.
		/// </summary>
		/// <param name="olt">
		/// Active OLT communication object
		/// </param>
		/// <returns>
		/// Result object containing information about the message that was sent and any response received.
		/// </returns>
		public GetOnuInformationLegacyRequest.SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Send and TrySend differ only here. TrySend leaves protocol errors in the result,
			// while Send raises them.
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Perform a non-throwing send of a Get ONU Information (Legacy) messages.  Return result of the action.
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
		public GetOnuInformationLegacyRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuInformationLegacyResponse(), timeout));
		}
		
		/// <summary>
		/// Perform a throwing send of Get ONU Information (Legacy) messages.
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
		public GetOnuInformationLegacyRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Perform a non-throwing send of a Get ONU Information (Legacy) messages.  Return result of the action.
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
		public GetOnuInformationLegacyRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuInformationLegacyResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Perform a throwing send of Get ONU Information (Legacy) messages.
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
		public GetOnuInformationLegacyRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Provides a strongly-typed means of comparing a GetOnuInformationLegacyRequest to another instance
		/// </summary>
		/// <param name="other">
		/// The message to compare to.  Potentially null.
		/// </param>
		/// <returns>
		/// True if other is the same as the current parameters, false otherwise.
		/// </returns>
		public bool Equals(GetOnuInformationLegacyRequest other)
		{
			if ((other == null))
			{
				return false;
			}
			// Only LinkMac is compared, because it is the request's only field.
			return this.LinkMac.Equals(other.LinkMac);
		}
		
		/// <summary>
		/// Packs the parameters of a GetOnuInformationLegacyRequest into a stream
		/// </summary>
		/// <param name="writer">
		/// Stream to serialize into
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire form is just the link address. GetByteLength counts it as 6 bytes.
			this.LinkMac.Pack(writer);
		}
		
		/// <summary>
		/// Unpacks the parameters of a GetOnuInformationLegacyRequest from a stream
		/// </summary>
		/// <param name="reader">
		/// Stream to deserialize from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				// Any failure while reading the address becomes a MessageUnpackException naming
				// "LinkMac", and the inner exception is dropped.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("LinkMac");
			}
		}
		
		/// <summary>
		/// Gets the length in bytes of the packed GetOnuInformationLegacyRequest.
		/// </summary>
		/// <returns>
		/// Length in bytes, number of bytes required when this GetOnuInformationLegacyRequest is serialized
		/// </returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// The fixed 6-byte address is the whole request, so this always returns 6.
			length = (length + 6);
			// fixed length field
			return length;
		}
		
		/// <summary>
		/// Returns a deep copy of this GetOnuInformationLegacyRequest.
		/// </summary>
		/// <returns>
		/// A deep copy of this GetOnuInformationLegacyRequest.
		/// </returns>
		public GetOnuInformationLegacyRequest Clone()
		{
			GetOnuInformationLegacyRequest clonedRequest = new GetOnuInformationLegacyRequest();
			// The address is cloned so that a change to the copy's MacAddress does not reach this
			// request.
			clonedRequest.LinkMac = this.LinkMac.Clone();
			return clonedRequest;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : 
					base(result)
			{
				// On success the reply must echo the requested link address. A mismatch throws
				// here, even from TrySend, instead of being kept in the result.
				if ((base.IsSuccess && (Request.LinkMac.Equals(Response.LinkMac) == false)))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
				}
			}
			
			/// <summary>
			/// Request associated with the result
			/// </summary>
			public new GetOnuInformationLegacyRequest Request
			{
				get
				{
					// This cast assumes the base result holds the request object that built this
					// result.
					return ((GetOnuInformationLegacyRequest)(base.Request));
				}
			}
			
			/// <summary>
			/// Response associated with the result, if there was one.
			/// </summary>
			public new GetOnuInformationLegacyResponse Response
			{
				get
				{
					return ((GetOnuInformationLegacyResponse)(base.Response));
				}
			}
		}
	}

}
