using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request/response classes

	/// <summary>
	/// TIP V3.1 6.9.5.3.
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class SetOnuBridgingModeRequest : GetOnuBridgingModeResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOnuBridgingModeRequest>
	{
		#region Request message special

		/// <summary>
		/// Structure wrapping a send result which also stores request and response objects.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Runs once the send completes; when the exchange succeeded, the response must echo
			/// the request's Port or the constructor throws, so a caller never receives a result
			/// paired with another port's reply.
			/// </summary>
			internal SendResult(SendMessageResponse result)
			:base(result)
			{
				// The check is skipped on failure because Response may be absent then, and
				// comparing its Port would fail before the error could be reported.
				if (IsSuccess)
				{
					// Verify fields which must match
					if (!Request.Port.Equals(Response.Port))
						throw new IDFieldMismatchException("ID field mismatch! Port value was "+ Request.Port +", is now " + Response.Port);
					
				}
			}

			/// <summary>
			/// Gets the Request object, if available
			/// </summary>
			public new SetOnuBridgingModeRequest Request
			{
				// The cast holds because TrySend always passes this request object to the send
				// call.
				get { return (SetOnuBridgingModeRequest)base.Request; }
			}

			/// <summary>
			/// Gets the Response object, if available
			/// </summary>
			public new SetOnuBridgingModeResponse Response
			{
				// The cast holds because every TrySend overload supplies a new
				// SetOnuBridgingModeResponse as the object to fill.
				get { return (SetOnuBridgingModeResponse)base.Response; }
			}
		}

		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public SetOnuBridgingModeRequest()
		{
		}

		/// <summary>
		/// Constructor initializing all mandatory fields and setting default values for optional fields.
		/// </summary>
		public SetOnuBridgingModeRequest(PortLabel port, UInt16 learnLimit, UInt16 ageLimit, OnuForwardMode fwMode, UInt16 minLearnLimit)
		:this()
		{
			// These assignments go through the property setters, so each one raises a change
			// notification and the inherited Port setter rejects null.
			Port = port;
			LearnLimit = learnLimit;
			AgeLimit = ageLimit;
			FwMode = fwMode;
			MinLearnLimit = minLearnLimit;
		}
		#endregion
		#region Id
		
		/// <summary>
		/// Gets the Message ID (0x31)
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			// Request and response share ID 49 (0x31), and the descriptor registers it as 0x0031;
			// all three must change together.
			get { return (UInt16)49; }
		}
		#endregion

		#region Send request overloads

		/// <summary>
		/// Send a message without exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is supplied on each send so that replies from separate sends
			// never share state.
			return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse()));
		}
		
		/// <summary>
		/// Send a message.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			// Send differs from TrySend only in turning an error result into an exception; the
			// port mismatch check already throws inside TrySend either way.
			SendResult response = TrySend(olt);
			response.ThrowErrorExceptions();
			return response;
		}
		
		/// <summary>
		/// Send a message without exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse(), timeout));
		}
		
		/// <summary>
		/// Send a message.
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult response = TrySend(olt, timeout);
			response.ThrowErrorExceptions();
			return response;
		}
		
		/// <summary>
		/// Send a message without exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Send a message.
		/// </summary>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult response = TrySend(olt, timeoutMs);
			response.ThrowErrorExceptions();
			return response;
		}
		#endregion

		#region Equality implementation

		/// <summary>
		/// Compares another SetOnuBridgingModeRequest object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(SetOnuBridgingModeRequest other)
		{
			if (other == null)
				return false;
			// Equality is decided by the base type, so only the fields it compares count.
			return base.Equals(other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Pack base
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack base
			base.Unpack(reader);
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public override int GetByteLength()
		{
			// Get base length
			int retval = base.GetByteLength();
			// The request adds nothing to the base layout, so its length is whatever the base
			// reports.
			return retval;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public new SetOnuBridgingModeRequest Clone()
		{
			// Port is cloned, so the copy does not share the port object with this one; the value
			// fields are plain copies.
			SetOnuBridgingModeRequest clone = new SetOnuBridgingModeRequest();
			clone.Port = Port.Clone();
			clone.LearnLimit = LearnLimit;
			clone.AgeLimit = AgeLimit;
			clone.FwMode = FwMode;
			clone.MinLearnLimit = MinLearnLimit;
			// HasMinLearnLimit is copied with the other fields, so the copy keeps the same
			// presence flag for the optional field.
			clone.HasMinLearnLimit = HasMinLearnLimit;
			return clone;
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Clones this message, and converts it to a GetOnuBridgingModeResponse.
		/// </summary>
		/// <returns>The converted message.</returns>
		public GetOnuBridgingModeResponse ToGetResponse()
		{
			// The conversion copies the bridging settings into the get-response form;
			// HasMinLearnLimit is not among the copied values.
			GetOnuBridgingModeResponse retVal = new GetOnuBridgingModeResponse();
			retVal.Port = Port.Clone();
			retVal.LearnLimit = LearnLimit;
			retVal.AgeLimit = AgeLimit;
			retVal.FwMode = FwMode;
			retVal.MinLearnLimit = MinLearnLimit;
			return retVal;
		}
		#endregion
	}

	/// <summary>
	/// TIP V3.1 6.9.5.3.
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class GetOnuBridgingModeRequestBase : PackableNotifyBase, IEquatable<GetOnuBridgingModeRequestBase>
	{
		#region Fields

		/// <summary>
		/// Never null after construction: the constructor creates a default port and the setter
		/// rejects null.
		/// </summary>
		private PortLabel port;
		#endregion

		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public GetOnuBridgingModeRequestBase()
		{
			this.port = new PortLabel();
		}
		
		/// <summary>
		/// Constructor initializing all mandatory fields and setting default values for optional fields.
		/// </summary>
		public GetOnuBridgingModeRequestBase(PortLabel port)
		:this()
		{
			Port = port;
		}

		#region General properties

		/// <summary>
		/// Gets or sets the port containing the ONU to be inquired.
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				// Assigning the same reference returns early, so no change notification is raised
				// for it.
				if (value == port)
					return;
				if (value == null)
					throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		#endregion
		#region Equality implementation

		/// <summary>
		/// Compares another GetOnuBridgingModeRequestBase object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(GetOnuBridgingModeRequestBase other)
		{
			if (other == null)
				return false;
			// Port is the only field compared, because it is the only field this type holds.
			return Port.Equals(other.Port);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Field: port
			Port.Pack(writer);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Field: port
			try{Port.Unpack(reader);}catch (Exception){throw new MessageUnpackException("Port");}
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public virtual int GetByteLength()
		{
			// Port always takes 8 bytes; if its packed form changes size, this figure must change
			// with it.
			int retval = 0;
			// Static byte length fields
			// port
			retval += 8;
			return retval;
		}
		#endregion
	}

	/// <summary>
	/// TIP V3.1 6.9.5.3.
	/// </summary>
	/// <remarks>Generated class, do not modify by hand.</remarks>
	public class SetOnuBridgingModeResponse : GetOnuBridgingModeRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOnuBridgingModeResponse>
	{
		#region Id
		
		/// <summary>
		/// Gets the Message ID (0x31)
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			// Same message ID as the request; the framework pairs the reply with the request by
			// this value.
			get { return (UInt16)49; }
		}
		#endregion


		/// <summary>
		/// Default constructor initializing all optional fields with provided default values.
		/// </summary>
		public SetOnuBridgingModeResponse()
		{
		}
		

		#region Equality implementation

		/// <summary>
		/// Compares another SetOnuBridgingModeResponse object.
		/// </summary>
		/// <returns>
		/// True if the values are equal.
		/// </returns>
		public bool Equals(SetOnuBridgingModeResponse other)
		{
			if (other == null)
				return false;
			return base.Equals(other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this message to a binary writer.
		/// </summary>
		/// <param name="writer">Binary writer to use.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Pack base
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks this message from a binary reader.
		/// </summary>
		/// <param name="reader">Reader to use.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack base
			base.Unpack(reader);
		}

		/// <summary>
		/// Get the byte length of this message.
		/// </summary>
		/// <returns>Byte length of the message.</returns>
		public override int GetByteLength()
		{
			// Get base length
			int retval = base.GetByteLength();
			return retval;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public new SetOnuBridgingModeResponse Clone()
		{
			SetOnuBridgingModeResponse clone = new SetOnuBridgingModeResponse();
			// Only Port is copied, because it is the only field this response carries.
			clone.Port = Port.Clone();
			return clone;
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Cloned object.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		
		/// <summary>
		/// Clones this message, and converts it to a GetOnuBridgingModeRequest.
		/// </summary>
		/// <returns>The converted message.</returns>
		public GetOnuBridgingModeRequest ToGetRequest()
		{
			// The result is a new get request aimed at the same port, built from a cloned port.
			GetOnuBridgingModeRequest retVal = new GetOnuBridgingModeRequest();
			retVal.Port = Port.Clone();
			return retVal;
		}

		#endregion
	}
	#endregion

	#region Descriptor class
	/// <summary>
	/// Message descriptor for SetOnuBridgingModeRequest.
	/// </summary>
	internal class SetOnuBridgingModeDescriptor: MessageDescriptor
	{
		/// <summary>
		/// Creates a new descriptor instance.
		/// </summary>
		public SetOnuBridgingModeDescriptor():base(
			typeof(SetOnuBridgingModeRequest),
			typeof(SetOnuBridgingModeResponse),
			0x0031, "SetOnuBridgingMode", 
			"Set ONU Bridging Mode", "Onu bridging mode",
			Categories.Classification)
		{
		}
		#region Converters

		/// <summary>
		/// Gets a list of supported request converters.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				// A new array is built on every read, so callers may change the list they receive
				// without affecting later reads.
				return new IMessageConverter[]{
					new MessageConverter<SetOnuBridgingModeRequest, GetOnuBridgingModeResponse>(
						"Get ONU Bridging Mode Response",
						0x0030,
						ToGetResponse),
				};
			} 
		}
		
		/// <summary>
		/// Gets a list of supported response converters.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[]{
					new MessageConverter<SetOnuBridgingModeResponse, GetOnuBridgingModeRequest>(
						"Get ONU Bridging Mode Request",
						0x0030,
						ToGetRequest),
				};
			} 
		}
		
		/// <summary>
		/// Converts SetOnuBridgingModeRequest to a GetOnuBridgingModeResponse
		/// </summary>
		private static GetOnuBridgingModeResponse ToGetResponse(SetOnuBridgingModeRequest source)
		{
			// Delegates to the instance method so the copy rules live in one place.
			return source.ToGetResponse();
		}
		
		/// <summary>
		/// Converts SetOnuBridgingModeResponse to a GetOnuBridgingModeRequest
		/// </summary>
		private static GetOnuBridgingModeRequest ToGetRequest(SetOnuBridgingModeResponse source)
		{
			return source.ToGetRequest();
		}
		#endregion
		#region Fields
		
		/// <summary>
		/// Gets all fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// All five fields are listed, including the bridging values the request inherits, and
			// they are in wire order.
			return new IFieldDescriptor[]
			{
				new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
				new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor(),
				new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor(),
				new GetOnuBridgingMode_Response_FwModeFieldDescriptor(),
				new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Gets all ID fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Port is the only ID field; the send result checks it for a match between request and
			// reply.
			return new IFieldDescriptor[]
			{
				new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Gets all request fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
				new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor(),
				new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor(),
				new GetOnuBridgingMode_Response_FwModeFieldDescriptor(),
				new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Gets all response fields for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries only the ID field, matching its 8-byte body.
			return new IFieldDescriptor[]
			{
				new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
			};
		}
		#endregion
	}
	#endregion
}
