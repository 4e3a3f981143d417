using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	#region Messages
	//================================
	// Base Request
	//
	
	/// <summary>
	/// See <see cref="SetIpv4PortParametersRequest"/> for details.
	/// </summary>
	public class GetIpv4PortParametersResponseBase : PackableNotifyBase, IEquatable<GetIpv4PortParametersResponseBase>
	{
		#region Properties
		
		/// <summary>
		/// (Get/Set) The port label.
		/// </summary>
		private PortLabel lnpPort;
		
		
		private IpAddress sa;
		
		/// <summary>
		/// (Get/Set) Reserved.
		/// </summary>
		private UInt64 reserved;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public GetIpv4PortParametersResponseBase()
		{
			// Reference fields start as non-null instances, which Pack and Equals depend on.
			// Reserved is a value type, so it has no null case.
			lnpPort = new PortLabel();
			sa = new IpAddress();
			reserved = 0;
		}
		
		/// <summary>
		/// Initializes a new instance with specified values for all fields.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Raised when one or more parameters have been assigned the null value.
		/// </exception>
		public GetIpv4PortParametersResponseBase(PortLabel lnpPort, IpAddress sa, UInt64 reserved) : this()
		{
			// Assigning through the properties gives a null check on LnpPort and Sa. Reserved
			// accepts any 64-bit value, including zero.
			LnpPort = lnpPort;
			Sa = sa;
			Reserved = reserved;
		}
		#endregion
		
		#region Underlying Member Access
		/// <summary>
		/// (Get/Set) The port label.
		/// </summary>
		public PortLabel LnpPort
		{
			get { return lnpPort; }
			set
			{
				if (value == LnpPort) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				lnpPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LnpPort"));
			}
		}
		
		public IpAddress Sa
		{
			get { return sa; }
			set
			{
				if (value == Sa) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				sa = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Sa"));
			}
		}
		
		/// <summary>
		/// (Get/Set) Reserved.
		/// </summary>
		public UInt64 Reserved
		{
			get { return reserved; }
			set
			{
				// No null check is needed here, because UInt64 cannot be null. The early return
				// only suppresses PropertyChanged for an unchanged value.
				if (value == Reserved) return; //Avoid raising events if we don't really need to.

				reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
		#endregion
		
		#region IEquatable<GetIpv4PortParametersResponseBase> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(GetIpv4PortParametersResponseBase other)
		{
			if (other == null) return false;
			return LnpPort.Equals(other.LnpPort) &&
			Sa.Equals(other.Sa) &&
			Reserved.Equals(other.Reserved);
		}
		#endregion
		
		#region IPackable Members
		/// <summary>
		/// Writes the current object to a binary writer.
		/// </summary>
		/// <param name="writer">A writer object to write the current object to.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>writer</em> parameter has been assigned
		/// the null value.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			// The wire order is LnpPort, Sa and then Reserved, for 8 + 4 + 8 = 20 bytes. Unpack
			// and GetByteLength follow the same order.
			LnpPort.Pack(writer);
			Sa.Pack(writer);
			// BinaryWriter writes the UInt64 as 8 little-endian bytes, whatever the value.
			writer.Write(Reserved); // Reserved
		}
		
		/// <summary>
		/// Reads into the current object from a binary reader.
		/// </summary>
		/// <param name="reader">A reader object to read from.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>reader</em> parameter has been assigned
		/// the null value.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Signals a problem with unpacking the primitive fields. Where
		/// complex fields exist, either a MessageUnpackException or a specialized exception
		/// derived from it may be thrown to indicate field unpacking problems.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			// All three fields rewrap any exception with just the field name. Unlike the
			// nested-structure case, no inner failure path is carried along.
			try { LnpPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("LnpPort"); }
			try { Sa.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Sa"); }
			// ReadUInt64 throws EndOfStreamException when fewer than 8 bytes remain, and that
			// exception is reported as a Reserved failure.
			try { Reserved = reader.ReadUInt64(); } // Reserved
			catch (Exception) { throw new MessageUnpackException("Reserved"); }
		}
		#endregion
		
		#region IHasByteLength Members
		/// <summary>
		/// Get the number of bytes required to pack the object.
		/// </summary>
		/// <returns>An integer with the byte count.</returns>
		public virtual int GetByteLength()
		{
			int size = 0;
			// The sizes are 8 for the port label, 4 for the IPv4 address and 8 for Reserved,
			// giving 20 bytes. They must match what each Pack writes.
			size += 8; // LnpPort
			size += 4; // Sa
			size += 8; // Reserved
			return size;
		}
		#endregion
	}

	//================================
	// Request TIP
	//
	
	/// <summary>
	/// A message which is sent to manage IPv4 parameters per OLT LNP port.
	/// </summary>
	public class SetIpv4PortParametersRequest : GetIpv4PortParametersResponseBase, IMessageRequest, IEquatable<SetIpv4PortParametersRequest>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public SetIpv4PortParametersRequest()
		{
		}
		
		/// <summary>
		/// Initializes a new instance with specified values for all fields.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Raised when one or more parameters have been assigned the null value.
		/// </exception>
		public SetIpv4PortParametersRequest(PortLabel lnpPort, IpAddress sa, UInt64 reserved) : this()
		{
			LnpPort = lnpPort;
			Sa = sa;
			Reserved = reserved;
		}
		#endregion
		
		#region IMessagePart Members
		
		/// <remarks>
		/// Declared explicitly to prevent inadvertent change.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 520; } }
		#endregion

		
		#region Send Methods
		
		/// <summary>
		/// Can be used to inspect the results of a send operation.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only the port is treated as an ID field. It is compared only on success, because
				// Response is null otherwise, and a mismatch throws even from the TrySend
				// overloads.
				if (IsSuccess && !Request.LnpPort.Equals(Response.LnpPort))
					throw new IDFieldMismatchException(string.Format(
						"ID field mismatch! LnpPort value was {0}, is now {1}",
						Request.LnpPort, Response.LnpPort));
			}

			
			/// <summary>
			/// Gets the sent request object for convenience.
			/// </summary>
			public SetIpv4PortParametersRequest Request
			{
				get
				{
					return (SetIpv4PortParametersRequest)base.Request;
				}
			}
			
			/// <summary>
			/// Gets the received response object if the call succeeded.
			/// </summary>
			/// <remarks>
			/// If the send operation was not successful, this property will
			/// return null. Check <see cref="SendRawMessageResponse.IsSuccess"/> first.
			/// </remarks>
			public SetIpv4PortParametersResponse Response
			{
				get
				{
					return (SetIpv4PortParametersResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// Sends the message. This call will not throw an exception, even if a send or receive error occurred.
		/// </summary>
		/// <param name="olt">The OLT instance to send on.</param>
		/// <returns>
		/// The result will always be non-null. Examine the result to see if the response was received,
		/// the message was acknowledged, the response was valid, etc.
		/// </returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// Each send unpacks into its own new response object.
			return new SendResult(olt.Send(this, new SetIpv4PortParametersResponse()));
		}
		
		/// <summary>
		/// Sends the message. This call will throw an exception for any error.
		/// </summary>
		/// <param name="olt">The OLT instance to send on.</param>
		/// <exception cref="SendStatusException">
		/// Raised when a non-successful SendErrorCode value was parsed out of the response frame payload.
		/// </exception>
		/// <exception cref="ResponseUnacknowledgedException">
		/// Raised when no response is received.
		/// </exception>
		/// <exception cref="ResponseValidityException">
		/// Raised when the received mesage appears malformed.
		/// </exception>
		/// <exception cref="ResponseMismatchException">
		/// Raised when a response is received to a request, but the response does not contain
		/// the correct ID fields.
		/// </exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// The exception-free send runs first, and only then is the result checked and any
			// failure thrown.
			SendResult result = TrySend(olt);

			result.ThrowErrorExceptions();
			return result;
		}
	
		
		/// <summary>
		/// Sends the message. This call will not throw an exception, even if a send or receive error occurred.
		/// </summary>
		/// <param name="olt">The OLT instance to send on.</param>
		/// <param name="timeout">A timeout to override <see cref="OltCommunication.StandardResponseTimeout"/> with.</param>
		/// <returns>
		/// The result will always be non-null. Examine the result to see if the response was received,
		/// the message was acknowledged, the response was valid, etc.
		/// </returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIpv4PortParametersResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the message. This call will throw an exception for any error.
		/// </summary>
		/// <param name="olt">The OLT instance to send on.</param>
		/// <param name="timeout">A timeout to override <see cref="OltCommunication.StandardResponseTimeout"/> with.</param>
		/// <exception cref="SendStatusException">
		/// Raised when a non-successful SendErrorCode value was parsed out of the response frame payload.
		/// </exception>
		/// <exception cref="ResponseUnacknowledgedException">
		/// Raised when no response is received.
		/// </exception>
		/// <exception cref="ResponseValidityException">
		/// Raised when the received mesage appears malformed.
		/// </exception>
		/// <exception cref="ResponseMismatchException">
		/// Raised when a response is received to a request, but the response does not contain
		/// the correct ID fields.
		/// </exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);

			result.ThrowErrorExceptions();
			return result;
		}
	
		
		/// <summary>
		/// Sends the message. This call will not throw an exception, even if a send or receive error occurred.
		/// </summary>
		/// <param name="olt">The OLT instance to send on.</param>
		/// <param name="timeoutMs">A timeout to override <see cref="OltCommunication.StandardResponseTimeout"/> with.</param>
		/// <returns>
		/// The result will always be non-null. Examine the result to see if the response was received,
		/// the message was acknowledged, the response was valid, etc.
		/// </returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIpv4PortParametersResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Sends the message. This call will throw an exception for any error.
		/// </summary>
		/// <param name="olt">The OLT instance to send on.</param>
		/// <param name="timeoutMs">A timeout to override <see cref="OltCommunication.StandardResponseTimeout"/> with.</param>
		/// <exception cref="SendStatusException">
		/// Raised when a non-successful SendErrorCode value was parsed out of the response frame payload.
		/// </exception>
		/// <exception cref="ResponseUnacknowledgedException">
		/// Raised when no response is received.
		/// </exception>
		/// <exception cref="ResponseValidityException">
		/// Raised when the received mesage appears malformed.
		/// </exception>
		/// <exception cref="ResponseMismatchException">
		/// Raised when a response is received to a request, but the response does not contain
		/// the correct ID fields.
		/// </exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);

			result.ThrowErrorExceptions();
			return result;
		}
	
		#endregion

		#region IEquatable<SetIpv4PortParametersRequest> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(SetIpv4PortParametersRequest other)
		{
			if (other == null) return false;
			// The subclass adds no fields, so equality is exactly the base field comparison.
			return base.Equals(other);
		}
		#endregion
		
		#region IPackable Members
		/// <summary>
		/// Writes the current object to a binary writer.
		/// </summary>
		/// <param name="writer">A writer object to write the current object to.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>writer</em> parameter has been assigned
		/// the null value.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Reads into the current object from a binary reader.
		/// </summary>
		/// <param name="reader">A reader object to read from.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>reader</em> parameter has been assigned
		/// the null value.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Signals a problem with unpacking the primitive fields. Where
		/// complex fields exist, either a MessageUnpackException or a specialized exception
		/// derived from it may be thrown to indicate field unpacking problems.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		
		#region IHasByteLength Members
		/// <summary>
		/// Get the number of bytes required to pack the object.
		/// </summary>
		/// <returns>An integer with the byte count.</returns>
		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}
		#endregion

		#region ICloneable<SetIpv4PortParametersRequest> Members
		/// <summary>
		/// Clone the object with true value copying.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public SetIpv4PortParametersRequest Clone()
		{
			SetIpv4PortParametersRequest result = new SetIpv4PortParametersRequest();
			result.LnpPort = LnpPort.Clone();
			result.Sa = Sa.Clone();
			// Reserved is copied along with the other fields, so a clone packs the same 20 bytes.
			result.Reserved = Reserved; // Value type copy
			return result;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		#region ToResponse method
		
		/// <summary>
		/// Creates a response object that is populated with the same data
		/// as the current request object.
		/// </summary>
		/// <returns>
		/// A response object.
		/// </returns>
		public GetIpv4PortParametersResponse ToGetResponse()
		{
			// The Set request fields line up with the Get response. References are cloned so that
			// the result does not share mutable parts with this request.
			GetIpv4PortParametersResponse result = new GetIpv4PortParametersResponse();
			result.LnpPort = LnpPort.Clone();
			result.Sa = Sa.Clone();
			result.Reserved = Reserved; // Value type copy
			return result;
		}
		#endregion
	}
	
	//================================
	// Response Base
	//
	
	/// <summary>
	/// See <see cref="SetIpv4PortParametersRequest"/> for details.
	/// </summary>
	public class GetIpv4PortParametersRequestBase : PackableNotifyBase, IEquatable<GetIpv4PortParametersRequestBase>
	{
		#region Properties
		
		/// <summary>
		/// (Get/Set) The port label.
		/// </summary>
		private PortLabel lnpPort;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public GetIpv4PortParametersRequestBase()
		{
			// The port label starts non-null so that Pack and Equals can use it directly.
			lnpPort = new PortLabel();
		}
		
		/// <summary>
		/// Initializes a new instance with specified values for all fields.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Raised when one or more parameters have been assigned the null value.
		/// </exception>
		public GetIpv4PortParametersRequestBase(PortLabel lnpPort) : this()
		{
			LnpPort = lnpPort;
		}
		#endregion
		
		#region Underlying Member Access
		/// <summary>
		/// (Get/Set) The port label.
		/// </summary>
		public PortLabel LnpPort
		{
			get { return lnpPort; }
			set
			{
				if (value == LnpPort) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				lnpPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LnpPort"));
			}
		}
		#endregion
		
		#region IEquatable<GetIpv4PortParametersRequestBase> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(GetIpv4PortParametersRequestBase other)
		{
			if (other == null) return false;
			return LnpPort.Equals(other.LnpPort);
		}
		#endregion
		
		#region IPackable Members
		/// <summary>
		/// Writes the current object to a binary writer.
		/// </summary>
		/// <param name="writer">A writer object to write the current object to.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>writer</em> parameter has been assigned
		/// the null value.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			LnpPort.Pack(writer);
		}
		
		/// <summary>
		/// Reads into the current object from a binary reader.
		/// </summary>
		/// <param name="reader">A reader object to read from.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>reader</em> parameter has been assigned
		/// the null value.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Signals a problem with unpacking the primitive fields. Where
		/// complex fields exist, either a MessageUnpackException or a specialized exception
		/// derived from it may be thrown to indicate field unpacking problems.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			// Any failure while reading the port is reported under the LnpPort field name.
			try { LnpPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("LnpPort"); }
		}
		#endregion
		
		#region IHasByteLength Members
		/// <summary>
		/// Get the number of bytes required to pack the object.
		/// </summary>
		/// <returns>An integer with the byte count.</returns>
		public virtual int GetByteLength()
		{
			int size = 0;
			// This is the port label only, 8 bytes, and it makes up the whole Set response.
			size += 8; // LnpPort
			return size;
		}
		#endregion
	}

	//================================
	// Response TIP
	//
	
	/// <summary>
	/// A response which is received for the IP port parameter set request.
	/// </summary>
	public class SetIpv4PortParametersResponse : GetIpv4PortParametersRequestBase, IMessageResponse, IEquatable<SetIpv4PortParametersResponse>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public SetIpv4PortParametersResponse()
		{
		}
		#endregion
		
		#region IMessagePart Members
		
		/// <remarks>
		/// Declared explicitly to prevent inadvertent change.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 520; } }
		#endregion

		#region IEquatable<SetIpv4PortParametersResponse> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(SetIpv4PortParametersResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion
		
		#region IPackable Members
		/// <summary>
		/// Writes the current object to a binary writer.
		/// </summary>
		/// <param name="writer">A writer object to write the current object to.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>writer</em> parameter has been assigned
		/// the null value.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Reads into the current object from a binary reader.
		/// </summary>
		/// <param name="reader">A reader object to read from.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Raised when the <em>reader</em> parameter has been assigned
		/// the null value.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Signals a problem with unpacking the primitive fields. Where
		/// complex fields exist, either a MessageUnpackException or a specialized exception
		/// derived from it may be thrown to indicate field unpacking problems.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		
		#region IHasByteLength Members
		/// <summary>
		/// Get the number of bytes required to pack the object.
		/// </summary>
		/// <returns>An integer with the byte count.</returns>
		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}
		#endregion

		#region ICloneable<SetIpv4PortParametersResponse> Members
		/// <summary>
		/// Clone the object with true value copying.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public SetIpv4PortParametersResponse Clone()
		{
			SetIpv4PortParametersResponse result = new SetIpv4PortParametersResponse();
			result.LnpPort = LnpPort.Clone();
			return result;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		#region ToRequest method
		
		/// <summary>
		/// Creates a request object that is populated with the same data
		/// as the current response object.
		/// </summary>
		/// <returns>
		/// A request object.
		/// </returns>
		public GetIpv4PortParametersRequest ToGetRequest()
		{
			GetIpv4PortParametersRequest result = new GetIpv4PortParametersRequest();
			// The response carries only the port, so the derived Get request queries the same port
			// that was just set.
			result.LnpPort = LnpPort.Clone();
			return result;
		}
		#endregion
	}
	#endregion
	#region Descriptors
	internal class SetIpv4PortParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The value 520 must equal the MessageID declared on both message classes.
		/// </summary>
		public SetIpv4PortParametersDescriptor() : base(typeof(SetIpv4PortParametersRequest), typeof(SetIpv4PortParametersResponse),
			messageID: 520,
			shortName: "SetIpv4PortParameters",
			longName: "Set IPv4 Port Parameters",
			description: "Manage IPv4 parameters per OLT LNP port",
			category: Categories.Layer3
		) { }
		

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// ID 519 is the Get message's ID and is paired with its label. It differs from
				// this descriptor's 520.
				return new IMessageConverter[] {
					new MessageConverter<SetIpv4PortParametersRequest, GetIpv4PortParametersResponse>("Get IPv4 Port Parameters Response", 519, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetIpv4PortParametersResponse, GetIpv4PortParametersRequest>("Get IPv4 Port Parameters Request", 519, ToGetRequest),
				};
			}
		}
		
		private static GetIpv4PortParametersResponse ToGetResponse(SetIpv4PortParametersRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetIpv4PortParametersRequest ToGetRequest(SetIpv4PortParametersResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The descriptor order follows the pack order: port, address, reserved.
			return new IFieldDescriptor[] {
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor(),
				new GetIpv4PortParameters_Response_SaFieldDescriptor(),
				new GetIpv4PortParameters_Response_ReservedFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// LnpPort is the only ID field, and it is the one SendResult checks against the
			// response.
			return new IFieldDescriptor[] {
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor(),
				new GetIpv4PortParameters_Response_SaFieldDescriptor(),
				new GetIpv4PortParameters_Response_ReservedFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries only the ID field, which agrees with
			// SetIpv4PortParametersResponse packing just the port.
			return new IFieldDescriptor[] {
				new GetIpv4PortParameters_IDField_LnpPortFieldDescriptor(),
			};
		}
	}
	#endregion
}
