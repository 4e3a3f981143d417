using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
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
	/// See <see cref="SetLinkSlaRequest"/> for details.
	/// </summary>
	public class GetLinkSlaResponseBase : PackableNotifyBase, IEquatable<GetLinkSlaResponseBase>
	{
		#region Properties
		
		/// <summary>
		/// The ONU to get SLA info for.
		/// </summary>
		private MacAddress target;
		
		/// <summary>
		/// (Get/Set) The UNI port queue parameters.
		/// </summary>
		private SlaQueueParams param;
		
		/// <summary>
		/// (Get/Set) The DBA queue parameters.
		/// </summary>
		private SlaDbaParams dba;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public GetLinkSlaResponseBase()
		{
			// Every field starts as a non-null instance, so Pack, Equals and Clone can dereference
			// the fields without null checks. The property setters keep that rule by rejecting
			// null.
			target = new MacAddress();
			param = new SlaQueueParams();
			dba = new SlaDbaParams();
		}
		
		/// <summary>
		/// Initializes a new instance with specified values for all fields.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Raised when one or more parameters have been assigned the null value.
		/// </exception>
		public GetLinkSlaResponseBase(MacAddress target, SlaQueueParams param, SlaDbaParams dba) : this()
		{
			// Going through the properties rather than the fields means a null argument throws
			// ArgumentNullException, as documented, and PropertyChanged is raised for each value
			// that differs from the default.
			Target = target;
			Param = param;
			Dba = dba;
		}
		#endregion
		
		#region Underlying Member Access
		/// <summary>
		/// (Get/Set) The ONU to get SLA info for.
		/// </summary>
		public MacAddress Target
		{
			get { return target; }
			set
			{
				// This is a reference comparison unless MacAddress overloads ==. Assigning the
				// same instance again is a no-op, and a null value reaches the null check only
				// when the current value is not null, which the constructor guarantees.
				if (value == Target) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// (Get/Set) The UNI port queue parameters.
		/// </summary>
		public SlaQueueParams Param
		{
			get { return param; }
			set
			{
				if (value == Param) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		
		/// <summary>
		/// (Get/Set) The DBA queue parameters.
		/// </summary>
		public SlaDbaParams Dba
		{
			get { return dba; }
			set
			{
				if (value == Dba) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				dba = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dba"));
			}
		}
		#endregion
		
		#region IEquatable<GetLinkSlaResponseBase> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(GetLinkSlaResponseBase other)
		{
			if (other == null) return false;
			// Equality is field-by-field over the whole wire content. Subclasses add no fields, so
			// they defer to this method.
			return Target.Equals(other.Target) &&
			Param.Equals(other.Param) &&
			Dba.Equals(other.Dba);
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
			// The write order Target, Param, Dba is the wire layout. Unpack reads the fields in
			// the same order and GetByteLength sums them in the same order, so all three must
			// change together.
			Target.Pack(writer);
			Param.Pack(writer);
			Dba.Pack(writer);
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
			// A failure in the MAC address is rewrapped with only the field name, whatever
			// exception type it was. The nested structures below are caught only as
			// MessageUnpackException, so their failure path can be kept and prefixed with the
			// field name. Any other exception from them passes through unwrapped.
			try { Target.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Target"); }
			try { Param.Unpack(reader); }
			catch (MessageUnpackException e) { throw new MessageUnpackException("Param", e.FailurePath); }
			try { Dba.Unpack(reader); }
			catch (MessageUnpackException e) { throw new MessageUnpackException("Dba", e.FailurePath); }
		}
		#endregion
		
		#region IHasByteLength Members
		/// <summary>
		/// Get the number of bytes required to pack the object.
		/// </summary>
		/// <returns>An integer with the byte count.</returns>
		public virtual int GetByteLength()
		{
			// The sizes are fixed: 6 for the MAC address, 18 for the queue parameters and 10 for
			// the DBA parameters, giving 34 bytes. These figures must match what each field's Pack
			// actually writes.
			int size = 0;
			size += 6; // Target
			size += 18; // Param
			size += 10; // Dba
			return size;
		}
		#endregion
	}

	//================================
	// Request TIP
	//
	
	/// <summary>
	/// Creates a message used to manage per-link SLA parameters.
	/// </summary>
	/// <remarks>
	/// <para>In PON networks with DBA profiles, per-link SLA parameters
	/// may be provisioned to control prioritization and bandwidth allocation.</para>
	/// </remarks>
	public class SetLinkSlaRequest : GetLinkSlaResponseBase, IMessageRequest, IEquatable<SetLinkSlaRequest>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public SetLinkSlaRequest()
		{
		}
		
		/// <summary>
		/// Initializes a new instance with specified values for all fields.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Raised when one or more parameters have been assigned the null value.
		/// </exception>
		public SetLinkSlaRequest(MacAddress target, SlaQueueParams param, SlaDbaParams dba) : this()
		{
			Target = target;
			Param = param;
			Dba = dba;
		}
		#endregion
		
		#region IMessagePart Members
		
		/// <remarks>
		/// Declared explicitly to prevent inadvertent change.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 397; } }
		#endregion

		#region IEquatable<SetLinkSlaRequest> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(SetLinkSlaRequest other)
		{
			if (other == null) return false;
			// This is reached only through the typed overload. A base-typed comparison lands
			// directly in the base Equals, so a request and a base instance with equal fields also
			// compare equal.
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

		#region ICloneable<SetLinkSlaRequest> Members
		/// <summary>
		/// Clone the object with true value copying.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public SetLinkSlaRequest Clone()
		{
			// Each reference field is cloned rather than shared. This way, later edits to the
			// copy's nested structures cannot alter this request.
			SetLinkSlaRequest result = new SetLinkSlaRequest();
			result.Target = Target.Clone();
			result.Param = Param.Clone();
			result.Dba = Dba.Clone();
			return result;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		#region Send Methods
		
		/// <summary>
		/// Can be used to inspect the results of a send operation.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Only on success is the response's Target compared with the request's Target. On
			/// failure Response is null and is never dereferenced here. A mismatch throws from the
			/// constructor, so even the TrySend overloads can throw IDFieldMismatchException.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Equals is used here instead of == so that two separate MacAddress instances
				// holding the same value are treated as matching.
				if (IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException(string.Format(
						"ID field mismatch! Target value was {0}, is now {1}",
						Request.Target, Response.Target));
			}

			
			/// <summary>
			/// Gets the sent request object for convenience.
			/// </summary>
			public SetLinkSlaRequest Request
			{
				get
				{
					return (SetLinkSlaRequest)base.Request;
				}
			}
			
			/// <summary>
			/// Gets the received response object if the call succeeded.
			/// </summary>
			/// <remarks>
			/// If the send operation was not successful, this property will
			/// return null. Check <see cref="SendRawMessageResponse.IsSuccess"/> first.
			/// </remarks>
			public SetLinkSlaResponse Response
			{
				get
				{
					return (SetLinkSlaResponse)base.Response;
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
			// A fresh response object is given to Send to be unpacked into, so every call gets its
			// own response instance.
			return new SendResult(olt.Send(this, new SetLinkSlaResponse()));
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
			// TrySend does the work, and the checking happens only afterwards, so the throwing and
			// non-throwing overloads share one send path.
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
			return new SendResult(olt.Send(this, new SetLinkSlaResponse(), timeout));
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
			return new SendResult(olt.Send(this, new SetLinkSlaResponse(), timeoutMs));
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

		#region ToResponse method
		
		/// <summary>
		/// Creates a response object that is populated with the same data
		/// as the current request object.
		/// </summary>
		/// <returns>
		/// A response object.
		/// </returns>
		public GetLinkSlaResponse ToGetResponse()
		{
			// The Set request has the same fields as the Get response, so a request can be turned
			// into what a matching Get would report. Fields are cloned so that the two objects
			// stay independent.
			GetLinkSlaResponse result = new GetLinkSlaResponse();
			result.Target = Target.Clone();
			result.Param = Param.Clone();
			result.Dba = Dba.Clone();
			return result;
		}
		#endregion
	}
	
	//================================
	// Response Base
	//
	
	/// <summary>
	/// See <see cref="SetLinkSlaRequest"/> for details.
	/// </summary>
	public class GetLinkSlaRequestBase : PackableNotifyBase, IEquatable<GetLinkSlaRequestBase>
	{
		#region Properties
		
		/// <summary>
		/// The ONU to get SLA info for.
		/// </summary>
		private MacAddress target;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public GetLinkSlaRequestBase()
		{
			target = new MacAddress();
		}
		
		/// <summary>
		/// Initializes a new instance with specified values for all fields.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Raised when one or more parameters have been assigned the null value.
		/// </exception>
		public GetLinkSlaRequestBase(MacAddress target) : this()
		{
			Target = target;
		}
		#endregion
		
		#region Underlying Member Access
		/// <summary>
		/// (Get/Set) The ONU to get SLA info for.
		/// </summary>
		public MacAddress Target
		{
			get { return target; }
			set
			{
				if (value == Target) return; //Avoid raising events if we don't really need to.

				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		#endregion
		
		#region IEquatable<GetLinkSlaRequestBase> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(GetLinkSlaRequestBase other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target);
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
			Target.Pack(writer);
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
			// Any exception from the MAC address unpack is reported as a failure of the Target
			// field.
			try { Target.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Target"); }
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
			// This covers the 6-byte MAC address only, which is the whole Set response payload.
			size += 6; // Target
			return size;
		}
		#endregion
	}

	//================================
	// Response TIP
	//
	
	/// <summary>
	/// Creates a response which is received after performing a request.
	/// </summary>
	public class SetLinkSlaResponse : GetLinkSlaRequestBase, IMessageResponse, IEquatable<SetLinkSlaResponse>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance with all fields left as default.
		/// </summary>
		public SetLinkSlaResponse()
		{
		}
		#endregion
		
		#region IMessagePart Members
		
		/// <remarks>
		/// Declared explicitly to prevent inadvertent change.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 397; } }
		#endregion

		#region IEquatable<SetLinkSlaResponse> Members
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <em>other</em> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(SetLinkSlaResponse other)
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

		#region ICloneable<SetLinkSlaResponse> Members
		/// <summary>
		/// Clone the object with true value copying.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public SetLinkSlaResponse Clone()
		{
			SetLinkSlaResponse result = new SetLinkSlaResponse();
			result.Target = Target.Clone();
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
		public GetLinkSlaRequest ToGetRequest()
		{
			// The Set response holds only the Target, so the derived Get request queries the link
			// that was just configured.
			GetLinkSlaRequest result = new GetLinkSlaRequest();
			result.Target = Target.Clone();
			return result;
		}
		#endregion
	}
	#endregion
	#region Descriptors
	internal class SetLinkSlaDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The value 397 must equal the MessageID declared on both message classes.
		/// </summary>
		public SetLinkSlaDescriptor() : base(typeof(SetLinkSlaRequest), typeof(SetLinkSlaResponse),
			messageID: 397,
			shortName: "SetLinkSla",
			longName: "Set Link SLA",
			description: "Manage per-link SLA parameters",
			category: Categories.SlaControl
		) { }
		

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The converter is registered under ID 396, which belongs to the Get message and
				// not to this one. The label and ID pair has to match the target type
				// GetLinkSlaResponse.
				return new IMessageConverter[] {
					new MessageConverter<SetLinkSlaRequest, GetLinkSlaResponse>("Get Link SLA Response", 396, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetLinkSlaResponse, GetLinkSlaRequest>("Get Link SLA Request", 396, ToGetRequest),
				};
			}
		}
		
		private static GetLinkSlaResponse ToGetResponse(SetLinkSlaRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetLinkSlaRequest ToGetRequest(SetLinkSlaResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The descriptor order follows the pack order: Target, Param, Dba.
			return new IFieldDescriptor[] {
				new GetLinkSla_IDField_TargetFieldDescriptor(),
				new GetLinkSla_Response_ParamFieldDescriptor(),
				new GetLinkSla_Response_DbaFieldDescriptor(),
			};
		}

		/// <summary>
		/// Target is the only ID field, and it is the one SendResult checks against the echoed
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetLinkSla_IDField_TargetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetLinkSla_IDField_TargetFieldDescriptor(),
				new GetLinkSla_Response_ParamFieldDescriptor(),
				new GetLinkSla_Response_DbaFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries only the ID field, which agrees with SetLinkSlaResponse packing
			// just the Target.
			return new IFieldDescriptor[] {
				new GetLinkSla_IDField_TargetFieldDescriptor(),
			};
		}
	}
	#endregion
}
