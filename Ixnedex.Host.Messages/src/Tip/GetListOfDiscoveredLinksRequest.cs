using System.IO;
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	
    /// <summary>
    /// Sends a request for a list of discovered links to the OLT. The OLT will respond with a
    /// Get List of Discovered Links Response.
    /// </summary>
	public class GetListOfDiscoveredLinksRequest :
		PackableNotifyBase,
		IMessageRequest,
		IEquatable<GetListOfDiscoveredLinksRequest>
	{
		/// <summary>
		/// Gets the message ID for the message, may differ based
		/// on message type
		/// </summary>
		ushort IMessagePart.MessageID { get { return 68; } }

		/// <summary>
		/// Attempts to Send the message to an OLT
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed for the connection to fill in when the reply
			// arrives.
			return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse()));
		}

		/// <summary>
		/// Attempts to Send the message to an OLT
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			// Send throws on failure, while TrySend leaves it to the caller to check the result.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to Send the message to an OLT, Waiting for a response if successfully sent
		/// </summary>
		/// <param name="olt">OLT to send request to</param>
		/// <param name="timeout">Maximum wait time for the reply</param>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse(), timeout));
		}

		/// <summary>
		/// Attempts to Send the message to an OLT, Waiting for a response if successfully sent
		/// </summary>
		/// <param name="olt">OLT to send request to</param>
		/// <param name="timeout">Maximum wait time for the reply</param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to Send the message to an OLT, Waiting for a response if successfully sent
		/// </summary>
		/// <param name="olt">OLT to send request to</param>
		/// <param name="timeoutMs">Maximum wait time, in ms, for the reply</param>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Same as the TimeSpan overload, but the timeout is given in milliseconds.
			return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse(), timeoutMs));
		}

		/// <summary>
		/// Attempts to Send the message to an OLT, Waiting for a response if successfully sent
		/// </summary>
		/// <param name="olt">OLT to send request to</param>
		/// <param name="timeoutMs">Maximum wait time, in ms, for the reply</param>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Describes the result of a Get List of Discovered Links Request message send
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result) {}

			public new GetListOfDiscoveredLinksRequest Request
			{
				// These casts assume the base request and response are the types this class passed
				// to the connection.
				get { return (GetListOfDiscoveredLinksRequest)base.Request; }
			}

			public new GetListOfDiscoveredLinksResponse Response
			{
				get { return (GetListOfDiscoveredLinksResponse)base.Response; }
			}
		}

		//Message Creation
		public GetListOfDiscoveredLinksRequest(){}

		/// <summary>
		/// Checks to see if another GetListOfDiscoveredLinksRequest is the equal to this instance.
		/// </summary>
		public bool Equals(GetListOfDiscoveredLinksRequest other)
		{
			if(other == null)
				return false;
			
			// The request has no fields, so any two non-null instances are equal.
			return true;
		}

		//Packing / Unpacking
		/// <summary>
		/// Packs in GetListOfDiscoveredLinksRequest to a binary form for network transmission.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{

		}

		/// <summary>
		/// Unpacks in GetListOfDiscoveredLinksRequest from binary data
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{

		}

		//Length Checking
		/// <summary>
		/// Gets the size of the binary data for this GetListOfDiscoveredLinksRequest without actually converting
		/// the data
		/// </summary>
		/// <returns>The byte length of the binary data</returns>
		public virtual int GetByteLength()
		{
			// The request has no body, so its byte length is always 0.
			int __length = 0;
			
			return __length;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetListOfDiscoveredLinksRequest
		/// </summary>
		public GetListOfDiscoveredLinksRequest Clone()
		{
			GetListOfDiscoveredLinksRequest clone = new GetListOfDiscoveredLinksRequest();

			return clone;
		}

		/// <summary>
		/// Does a deep copy to create a new instance of GetListOfDiscoveredLinksRequest
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
