#pragma warning disable 1591, 168, 219

using System;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Search for information about a mac address
	/// </summary>
	public class GetDestinationInformationForAMacAddressRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetDestinationInformationForAMacAddressRequest>
	{
		/// <summary>
		/// Search for information about a mac address
		/// </summary>
		public GetDestinationInformationForAMacAddressRequest()
		{
			// mac always starts non-null, and the Mac setter rejects null, so Pack and Unpack can
			// use Mac without a null check.
			mac = new MacAddress();
		}

		/// <summary>
		/// Search for information about a mac address
		/// </summary>
		public GetDestinationInformationForAMacAddressRequest( MacAddress mac ) : this()
		{
			Mac = mac;
		}

		private MacAddress mac;

		/// <summary>
		/// MAC address of a device in the PON
		/// </summary>
		public MacAddress Mac
		{
			get { return mac; }
			set 
			{ 
				// The same-value check runs before the null check. Assigning null while mac is
				// still set throws ArgumentNullException.
				if( value == Mac ) return; 

				if( value == null ) throw new ArgumentNullException();
		
				mac = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Mac" ) );
			}
		}

		/// <summary>
		/// Request and response share message ID 530.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 530; } }

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// If the reply succeeds but reports a different MAC than the one requested, an
				// IDFieldMismatchException is thrown here, while the result is being built.
				if( IsSuccess && ( !Request.Mac.Equals( Response.Mac ) ) ) 
				{
					throw new IDFieldMismatchException( string.Format( "ID field mismatch! Mac value was {0}, is now {1}", Request.Mac, Response.Mac ) );
				}			
			}			
			
			/// <summary>
			/// The request associated with this response
			/// </summary>
			public GetDestinationInformationForAMacAddressRequest Request { get { return (GetDestinationInformationForAMacAddressRequest)base.Request; } }
			
			/// <summary>
			/// The received response
			/// </summary>
			public GetDestinationInformationForAMacAddressResponse Response { get { return (GetDestinationInformationForAMacAddressResponse)base.Response; } }
		}

		/// <summary>
		/// Attempts to send this request and get a GetDestinationInformationForAMacAddressResponse in response
		/// </summary>
		/// <returns>Results of the send operation, which may include the response</returns>
		public GetDestinationInformationForAMacAddressRequest.SendResult TrySend( OltCommunicationLib.OltCommunication olt )
		{
			// A new empty response object is passed to olt.Send to be filled in from the reply.
			return new GetDestinationInformationForAMacAddressRequest.SendResult( olt.Send( this, new GetDestinationInformationForAMacAddressResponse() ) );
		}

		/// <summary>
		/// Attempts to send this request and get a GetDestinationInformationForAMacAddressResponse in response
		/// </summary>
		/// <returns>Results of the send operation, which may include the response</returns>
		/// <exception cref="OltCommunicationLib.InterfaceError">Throws when an error on the OLT prevented the request from being sent</exception>
		/// <exception cref="OltCommunicationLib.ResponseMissingException">Throws when no message was received within a specified timeout</exception>
		/// <exception cref="IDFieldMismatchException">Throws when the ID fields in the message did not match those in the response</exception>
		/// <exception cref="MessageNotFoundException">Throws when no messages sent or received by this class matched the expected message ID</exception>
		/// <exception cref="MessageOverrunException">Throws when more data was received in the message than expected</exception>
		/// <exception cref="MessageUnpackException">Throws when there was an error unpacking the message</exception>
		public GetDestinationInformationForAMacAddressRequest.SendResult Send( OltCommunicationLib.OltCommunication olt )
		{
			// Send is TrySend plus ThrowErrorExceptions, so a failed send throws instead of
			// returning.
			SendResult result = TrySend( olt );
			result.ThrowErrorExceptions();
			return result; 
		}

		/// <summary>
		/// Attempts to send this request and get a GetDestinationInformationForAMacAddressResponse in response a specific timeout
		/// </summary>
		/// <returns>Results of the send operation, which may include the response</returns>
		public GetDestinationInformationForAMacAddressRequest.SendResult TrySend( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
		{
			return new GetDestinationInformationForAMacAddressRequest.SendResult( olt.Send( this, new GetDestinationInformationForAMacAddressResponse(), timeout ) );
		}

		/// <summary>
		/// Attempts to send this request and get a GetDestinationInformationForAMacAddressResponse in response with a specific timeout
		/// </summary>
		/// <returns>Results of the send operation, which may include the response</returns>
		/// <exception cref="OltCommunicationLib.InterfaceError">Throws when an error on the OLT prevented the request from being sent</exception>
		/// <exception cref="OltCommunicationLib.ResponseMissingException">Throws when no message was received within a specified timeout</exception>
		/// <exception cref="IDFieldMismatchException">Throws when the ID fields in the message did not match those in the response</exception>
		/// <exception cref="MessageNotFoundException">Throws when no messages sent or received by this class matched the expected message ID</exception>
		/// <exception cref="MessageOverrunException">Throws when more data was received in the message than expected</exception>
		/// <exception cref="MessageUnpackException">Throws when there was an error unpacking the message</exception>
		public GetDestinationInformationForAMacAddressRequest.SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
		{
			SendResult result = TrySend( olt, timeout );
			result.ThrowErrorExceptions();
			return result; 
		}
	
		/// <summary>
		/// Attempts to send this request and get a GetDestinationInformationForAMacAddressResponse in response a specific timeout in ms
		/// </summary>
		/// <returns>Results of the send operation, which may include the response</returns>
		public GetDestinationInformationForAMacAddressRequest.SendResult TrySend( OltCommunicationLib.OltCommunication olt, int timeoutMs )
		{
			return new GetDestinationInformationForAMacAddressRequest.SendResult( olt.Send( this, new GetDestinationInformationForAMacAddressResponse(), timeoutMs ) );
		}

		/// <summary>
		/// Attempts to send this request and get a GetDestinationInformationForAMacAddressResponse in response with a specific timeout in ms
		/// </summary>
		/// <returns>Results of the send operation, which may include the response</returns>
		/// <exception cref="OltCommunicationLib.InterfaceError">Throws when an error on the OLT prevented the request from being sent</exception>
		/// <exception cref="OltCommunicationLib.ResponseMissingException">Throws when no message was received within a specified timeout</exception>
		/// <exception cref="IDFieldMismatchException">Throws when the ID fields in the message did not match those in the response</exception>
		/// <exception cref="MessageNotFoundException">Throws when no messages sent or received by this class matched the expected message ID</exception>
		/// <exception cref="MessageOverrunException">Throws when more data was received in the message than expected</exception>
		/// <exception cref="MessageUnpackException">Throws when there was an error unpacking the message</exception>
		public GetDestinationInformationForAMacAddressRequest.SendResult Send( OltCommunicationLib.OltCommunication olt, int timeoutMs )
		{
			SendResult result = TrySend( olt, timeoutMs );
			result.ThrowErrorExceptions();
			return result; 
		}

		public bool Equals( GetDestinationInformationForAMacAddressRequest other )
		{
			if( other == null ) return false;
		
			return Mac.Equals( other.Mac ) &&
			       true;
		}

	    public override void Pack( System.IO.BinaryWriter writer )
	    {
			Mac.Pack( writer );
	    }

	    public override void Unpack( System.IO.BinaryReader reader )
	    {
			try
			{
				// Unpacks into the existing MacAddress object. A read failure becomes a
				// MessageUnpackException for "Mac".
				Mac.Unpack( reader );
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "Mac" );
			}
	    }

	    public virtual int GetByteLength()
	    {
	        int length = 0;

			// A MAC is packed as 6 bytes.
			length += 6;
	        return length;
	    }

		/// <summary>
		/// Deep-clones this request
		/// </summary>
		public GetDestinationInformationForAMacAddressRequest Clone()
		{
			GetDestinationInformationForAMacAddressRequest other = new GetDestinationInformationForAMacAddressRequest();

			// The MAC is cloned, so the copy does not share the MacAddress object with this
			// request.
			other.Mac = Mac.Clone();

			return other;
		}

		object ICloneable.Clone() { return Clone(); }
	}

	/// <summary>
	/// Search for information about a mac address
	/// </summary>
	public class GetDestinationInformationForAMacAddressResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetDestinationInformationForAMacAddressResponse>
	{
		/// <summary>
		/// Search for information about a mac address
		/// </summary>
		public GetDestinationInformationForAMacAddressResponse()
		{
			// Fields are initialized to an empty MAC and IDs of 0, so an unpacked-nothing response
			// compares equal only to another blank one.
			mac = new MacAddress();
			domainID = 0;
			destID = 0;
		}

		private MacAddress mac;
		private ushort domainID;
		private ushort destID;

		/// <summary>
		/// MAC address of a device in the PON
		/// </summary>
		public MacAddress Mac
		{
			get { return mac; }
			set 
			{ 
				if( value == Mac ) return; 

				if( value == null ) throw new ArgumentNullException();
		
				mac = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Mac" ) );
			}
		}

		/// <summary>
		/// Domain ID for the destination with the provided MAC
		/// </summary>
		public ushort DomainID
		{
			get { return domainID; }
			set 
			{ 
				if( value == DomainID ) return; 
				domainID = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DomainID" ) );
			}
		}

		/// <summary>
		/// Destination ID of the destination with the provided MAC
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set 
			{ 
				if( value == DestID ) return; 
				destID = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
			}
		}

		ushort IMessagePart.MessageID { get { return 530; } }

		public bool Equals( GetDestinationInformationForAMacAddressResponse other )
		{
			if( other == null ) return false;
		
			return Mac.Equals( other.Mac ) &&
			       DomainID.Equals( other.DomainID ) &&
			       DestID.Equals( other.DestID ) &&
			       true;
		}

	    public override void Pack( System.IO.BinaryWriter writer )
	    {
			// Wire order is Mac (6), DomainID (2), DestID (2), which gives 10 bytes in total,
			// matching GetByteLength.
			Mac.Pack( writer );
			writer.Write( DomainID );
			writer.Write( DestID );
	    }

	    public override void Unpack( System.IO.BinaryReader reader )
	    {
			try
			{
				Mac.Unpack( reader );
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "Mac" );
			}
			try
			{
				// Each field is read in its own try block, so the exception names the exact field
				// that was cut short.
				DomainID = reader.ReadUInt16();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "DomainID" );
			}
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "DestID" );
			}
	    }

	    public virtual int GetByteLength()
	    {
	        int length = 0;

			length += 6;
			length += 2;
			length += 2;
	        return length;
	    }

		/// <summary>
		/// Deep-clones this response
		/// </summary>
		public GetDestinationInformationForAMacAddressResponse Clone()
		{
			GetDestinationInformationForAMacAddressResponse other = new GetDestinationInformationForAMacAddressResponse();

			other.Mac = Mac.Clone();
			other.DomainID = DomainID;
			other.DestID = DestID;

			return other;
		}

		object ICloneable.Clone() { return Clone(); }
	}
}
