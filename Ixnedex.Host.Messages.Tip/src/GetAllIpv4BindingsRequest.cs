using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.Conversions;
using OltCommunicationLib;

// Machine generated - edits will be overwritten

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get all dynamic IPv4 DHCP bindings on a destination
	/// </summary>
	public sealed class GetAllIpv4BindingsRequest : PackableBase, IEquatable<GetAllIpv4BindingsRequest>, IMessageRequest
	{
		#region Constructors
		
		/// <summary>
		/// Instantiates a new GetAllIpv4BindingsRequest, initializing all members to default values
		/// </summary>
		public GetAllIpv4BindingsRequest()
		{
		}
		
		#endregion
		#region Public Properties
		
		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 508;
			}
		}
		
		#endregion
		#region Public Methods
		
		/// <summary>
		/// Sends the request with default timeout of 2 seconds
		/// </summary>
		/// <param name="olt">
		/// The olt to send the request on
		/// </param>
		/// <returns>
		/// com.ixnedex.Host.OltCommunicationLib.SendMessageResponse with ResponseType of GetAllIpv4BindingsResponse
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetAllIpv4BindingsResponse()));
		}
		
		/// <summary>
		/// Sends the request with a timeout of the specified timespan
		/// </summary>
		/// <param name="olt">
		/// The olt to send the request on
		/// </param>
		/// <param name="timeout">
		/// TimespPan indicating how long to wait for a response before giving up
		/// </param>
		/// <returns>
		/// com.ixnedex.Host.OltCommunicationLib.SendMessageResponse with ResponseType of GetAllIpv4BindingsResponse
		/// </returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetAllIpv4BindingsResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the request with a timeout of the specified number of milliseconds
		/// </summary>
		/// <param name="olt">
		/// The olt to send the request on
		/// </param>
		/// <param name="timeoutMs">
		/// Number of milliseconds to wait for a response before giving up
		/// </param>
		/// <returns>
		/// com.ixnedex.Host.OltCommunicationLib.SendMessageResponse with ResponseType of GetAllIpv4BindingsResponse
		/// </returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetAllIpv4BindingsResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to another GetAllIpv4BindingsRequest instance.
		/// </summary>
		/// <param name="other">
		/// A GetAllIpv4BindingsRequest instance to compare to this instance.
		/// </param>
		/// <returns>
		/// true if the current instance and other represent the same value; otherwise, false.
		/// </returns>
		public bool Equals(GetAllIpv4BindingsRequest other)
		{
			if(other == null)
				return false;
			// There are no fields, so any two non-null instances are equal.
			return
				true;
		}
		
		/// <summary>
		/// Writes the bytes of this object to a BinaryWriter
		/// </summary>
		/// <param name="writer">
		/// Binary writer to write bytes to
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// Sets the value of this object from the data in the BinaryReader
		/// </summary>
		/// <param name="reader">
		/// Binary reader to read data from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
		}
		
		/// <summary>
		/// Gets the number of bytes required to pack this object
		/// </summary>
		/// <returns>
		/// An Int32 representing the number of bytes required to pack this object
		/// </returns>
		public int GetByteLength()
		{
			// The request has an empty body, so its packed length is 0 bytes.
			int size = 0;
			return size;
		}
		
		/// <summary>
		/// Returns a copy of the current instance
		/// </summary>
		/// <returns>
		/// A new instance containing the same values as this one
		/// </returns>
		public GetAllIpv4BindingsRequest Clone()
		{
			GetAllIpv4BindingsRequest other = new GetAllIpv4BindingsRequest();
			return other;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Constructs an AddIpv4BindingsResponse using only the ID fields from this request
		/// </summary>
		/// <returns>
		/// AddIpv4BindingsResponse object with only the ID fields initialized
		/// </returns>
		public AddIpv4BindingsResponse ToAddResponse()
		{
			// There are no ID fields to copy, so the result is a default instance.
			AddIpv4BindingsResponse result = new AddIpv4BindingsResponse();
			return result;
		}
		
		#endregion
		#region SendResult Class
		
		/// <summary>
		/// Encapsulates the results from the Send method
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// There are no ID fields, so nothing is checked even on success.
				if(!IsSuccess)
					return;
			}
			
			/// <summary>
			/// Gets the request that was sent
			/// </summary>
			public new GetAllIpv4BindingsRequest Request { get { return (GetAllIpv4BindingsRequest)base.Request; } }
			
			/// <summary>
			/// Gets the response to the request sent
			/// </summary>
			public new GetAllIpv4BindingsResponse Response { get { return (GetAllIpv4BindingsResponse)base.Response; } }
		}
		
		#endregion
	}
}
