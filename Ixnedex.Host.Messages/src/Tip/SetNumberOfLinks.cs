using System;
using System.Collections.Generic;

using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	
	/// <summary>
	/// Request for message 369; it inherits Port and MaxLinks from GetNumberOfLinksResponseBase, so
	/// its wire layout and equality come entirely from that base.
	/// </summary>
	public class SetNumberOfLinksRequest : GetNumberOfLinksResponseBase,  IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetNumberOfLinksRequest>
	{
		///<summary>
		///Constructor to initialize all values with their defaults
		///</summary>
		public SetNumberOfLinksRequest()
        {
		}
		
		///<summary>
		///Constructor to set all values on initialization
		///</summary>
		public SetNumberOfLinksRequest(
			PortLabel port,
			ushort maxLinks) : this()
		{
			// Assigned through the Port setter, so a null port throws ArgumentNullException here.
			this.Port = port;
			this.MaxLinks = maxLinks;
		}
		
		///<summary>
		///The Message ID for SetNumberOfLinksRequest can be found in the associated Descriptor class
		///</summary>
		ushort IMessagePart.MessageID { get { return 369; } }
		
		///<summary>
		///Serializes this message and attempts to send it. See Send.
		///</summary>
		public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in each time; the SendResult constructor then
            // checks that the returned Port matches the one sent.
            return new SendResult(olt.Send(this, new SetNumberOfLinksResponse()));
		}
		
		///<summary>
		///Serializes this message and attempts to send it. Throws
		///exceptions on failure.
		///</summary>
		public SendResult Send(OltCommunication olt)
        {
			// TrySend may itself throw IDFieldMismatchException when the reply's Port differs;
			// other failures only surface through ThrowErrorExceptions.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Serializes this message and attempts to send it. See Send.
		///</summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetNumberOfLinksResponse(), timeout));
        }
		
		///<summary>
		///Serializes this message and attempts to send it with a given timeout. Throws
		///exceptions on failure.
		///</summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Serializes this message and attempts to send it. See Send.
		///</summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetNumberOfLinksResponse(), timeoutMs));
        }
		
		///<summary>
		///Serializes this message and attempts to send it with a given timeout. Throws
		///exceptions on failure.
		///</summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
        {
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Compares this message with another SetNumberOfLinksRequest to determine
		///</summary>
		public bool Equals( SetNumberOfLinksRequest other )
		{
			if ( other == null )
				return false;
			// Adds no fields of its own, so equality is exactly the base comparison.
			return base.Equals( other );
		}
		
		///<summary>
		///Packs the message into a BinaryWriter designed to take input bytes
		///from client to server
		///</summary>
		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );
		}
		
		///<summary>
		///Reads a byte stream into the message structure
		///</summary>
		public override void Unpack( BinaryReader reader )
		{
			base.Unpack( reader );
		}

		///<summary>
		///Returns the length of the byte stream when this message is packed
		///</summary>
		public override int GetByteLength()
		{
			int bytes = 0;

			bytes += base.GetByteLength();

			return bytes;
		}

		///<summary>
		///Create a copy of this SetNumberOfLinksRequest
		///</summary>
		public SetNumberOfLinksRequest Clone()
		{
			SetNumberOfLinksRequest clone = new SetNumberOfLinksRequest();
			
			// Port is cloned so the copy does not share a mutable PortLabel with this request.
			clone.Port = Port.Clone();
			
			clone.MaxLinks = MaxLinks;
			
			return clone;
		}
		///<summary>
		///Clones this message to the new inteface
		///</summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Builds the matching Get response from the values this Set request carries; used by the
		/// descriptor's request converter for message 368.
		/// </summary>
		public GetNumberOfLinksResponse ToGetResponse()
			
		{
			GetNumberOfLinksResponse response = new GetNumberOfLinksResponse();
			
			response.Port = this.Port.Clone();
			
			response.MaxLinks = this.MaxLinks;
			
			return response;
		}
		
        /// <summary>
        /// Describes the result of a "Try" send. If this message is sucessful, all
		/// fields are non-null.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
			/// <summary>
			/// Throws IDFieldMismatchException from the constructor when a successful reply echoes
			/// a different Port, so a mismatched reply is never returned to the caller.
			/// </summary>
			internal SendResult(SendMessageResponse result)
                : base(result)
            {
				// Check ID fields for equality
				if ( base.IsSuccess && !this.Request.Port.Equals(this.Response.Port) )
					throw new IDFieldMismatchException( string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port ) );
			}

            /// <summary>
            /// The request sent to the OLT
            /// </summary>
            public new SetNumberOfLinksRequest Request
            {
                get { return (SetNumberOfLinksRequest)base.Request; }
            }

            /// <summary>
            /// The response sent back from the OLT. Will be null if the request was not successful.
            /// </summary>
            public new SetNumberOfLinksResponse Response
            {
                get { return (SetNumberOfLinksResponse)base.Response; }
            }
        }
	}
	
	/// <summary>
	/// Holds only the Port ID field; SetNumberOfLinksResponse reuses it, so the Set reply carries
	/// Port but not MaxLinks.
	/// </summary>
	public class GetNumberOfLinksRequestBase : PackableNotifyBase, IEquatable<GetNumberOfLinksRequestBase>
	{
		private PortLabel port;

		///<summary>
		///Constructor to initialize all values with their defaults
		///</summary>
		public GetNumberOfLinksRequestBase()
        {
			// Starts with a non-null PortLabel so Pack, Unpack and Equals can use Port without
			// null checks.
			this.port = new PortLabel();
		}
		
		///<summary>
		///Constructor to set all values on initialization
		///</summary>
		public GetNumberOfLinksRequestBase(
			PortLabel port) : this()
		{
			this.Port = port;
		}
		
        public PortLabel Port
        {
            get { return this.port; }
			set
			{
				// The equality check comes before the null check, so setting the current value
				// raises no change event.
				if ( value == this.Port ) return;
				if (value == null) throw new ArgumentNullException();
                this.port = value;
				base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
			}
        }

		///<summary>
		///Compares this message with another GetNumberOfLinksRequestBase to determine
		///</summary>
		public bool Equals( GetNumberOfLinksRequestBase other )
		{
			if ( other == null )
				return false;
			if(!this.Port.Equals(other.Port)) return false;
			return true;
		}
		
		///<summary>
		///Packs the message into a BinaryWriter designed to take input bytes
		///from client to server
		///</summary>
		public override void Pack( BinaryWriter writer )
		{
			this.Port.Pack( writer );
		}
		
		///<summary>
		///Reads a byte stream into the message structure
		///</summary>
		public override void Unpack( BinaryReader reader )
		{
			// Unpack fills the existing PortLabel in place, and any read error is reported as a
			// MessageUnpackException naming Port.
			try { this.Port.Unpack( reader ); } catch (Exception) { throw new MessageUnpackException("Port"); }
		}

		///<summary>
		///Returns the length of the byte stream when this message is packed
		///</summary>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			// Fixed at 8 bytes for the packed Port; this must stay equal to what PortLabel.Pack
			// writes.
			bytes += 8;
			return bytes;
		}
	}
	
	/// <summary>
	/// Reply for message 369, made up of the Port ID field alone.
	/// </summary>
	public class SetNumberOfLinksResponse : GetNumberOfLinksRequestBase,  IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetNumberOfLinksResponse>
	{
		///<summary>
		///Constructor to initialize all values with their defaults
		///</summary>
		public SetNumberOfLinksResponse()
        {
		}
		
		///<summary>
		///The Message ID for SetNumberOfLinksRequest can be found in the associated Descriptor class
		///</summary>
		ushort IMessagePart.MessageID { get { return 369; } }

		///<summary>
		///Compares this message with another SetNumberOfLinksResponse to determine
		///</summary>
		public bool Equals( SetNumberOfLinksResponse other )
		{
			if ( other == null )
				return false;
			return base.Equals( other );
		}
		
		///<summary>
		///Packs the message into a BinaryWriter designed to take input bytes
		///from client to server
		///</summary>
		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );
		}
		
		///<summary>
		///Reads a byte stream into the message structure
		///</summary>
		public override void Unpack( BinaryReader reader )
		{
			base.Unpack( reader );
		}

		///<summary>
		///Returns the length of the byte stream when this message is packed
		///</summary>
		public override int GetByteLength()
		{
			int bytes = 0;

			bytes += base.GetByteLength();

			return bytes;
		}

		///<summary>
		///Create a copy of this SetNumberOfLinksResponse
		///</summary>
		public SetNumberOfLinksResponse Clone()
		{
			SetNumberOfLinksResponse clone = new SetNumberOfLinksResponse();
			
			clone.Port = Port.Clone();
			
			return clone;
		}
		///<summary>
		///Clones this message to the new inteface
		///</summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Builds a Get request for the same port; used by the descriptor's response converter for
		/// message 368.
		/// </summary>
		public GetNumberOfLinksRequest ToGetRequest()
			
		{
			GetNumberOfLinksRequest request = new GetNumberOfLinksRequest();
			
			request.Port = this.Port.Clone();
			
			return request;
		}
	}

	/// <summary>
	/// Registers message 369 and ties Set Number of Links to Get Number of Links (368) through its
	/// converters.
	/// </summary>
	class SetNumberOfLinksDescriptor : MessageDescriptor
	{
		public SetNumberOfLinksDescriptor() :
			base(
				typeof(SetNumberOfLinksRequest),
				typeof(SetNumberOfLinksResponse),
				369,
				"SetNumberOfLinks",
				"Set Number of Links",
				"Control maximum number of OLT links",
				Categories.NetworkParams)
		{ }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				new MessageConverter<SetNumberOfLinksRequest, GetNumberOfLinksResponse>(
                    "Get Number of Links Response",
					368,
                    new MessagePartConverter<SetNumberOfLinksRequest, GetNumberOfLinksResponse>(ToGetResponse)),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				new MessageConverter<SetNumberOfLinksResponse, GetNumberOfLinksRequest>(
                    "Get Number of Links Request",
					368,
                    new MessagePartConverter<SetNumberOfLinksResponse, GetNumberOfLinksRequest>(ToGetRequest)),
				};
			}
		}

		private static GetNumberOfLinksResponse ToGetResponse(SetNumberOfLinksRequest source)
		{
			return (source).ToGetResponse();
		}

		private static GetNumberOfLinksRequest ToGetRequest(SetNumberOfLinksResponse source)
		{
			return (source).ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetNumberOfLinks_IDField_PortFieldDescriptor(),
				new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetNumberOfLinks_IDField_PortFieldDescriptor(),
			};
		}

		/// <summary>
		/// The request fields list MaxLinks after Port, while the response fields hold Port only,
		/// matching the classes above.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetNumberOfLinks_IDField_PortFieldDescriptor(),
				new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetNumberOfLinks_IDField_PortFieldDescriptor(),
			};
		}
	}

}
