using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region Class: GetListOfMulticastLinksLegacy_Response_LinksFieldDescriptor

	/// <summary>
	/// Describes the Links field of the legacy multicast-link list response, so generic tools can
	/// read and write it by name.
	/// </summary>
	internal class GetListOfMulticastLinksLegacy_Response_LinksFieldDescriptor :
		FieldDescriptor<BoundedList<MacAddress>, GetListOfMulticastLinksLegacyResponse>
	{
		public GetListOfMulticastLinksLegacy_Response_LinksFieldDescriptor() : base("Links",
			"Links", "Multicast links")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// All four list limits are passed as null, so this descriptor places no count or size
			// bounds of its own on the list.
			return new ListFieldInfo<MacAddress>(null, null, null, null);
		}

		public override BoundedList<MacAddress> GetValue(GetListOfMulticastLinksLegacyResponse parent)
		{
			return parent.Links;
		}

		public override void SetValue(GetListOfMulticastLinksLegacyResponse parent, BoundedList<MacAddress> value)
		{
			// This replaces the response's list reference; no copy is taken, so later changes to
			// the caller's list show through the response.
			parent.Links = value;
		}
	}
	#endregion

	#region Class: GetLinkSlaRequest

	/// <summary>
	/// The attribute binds this request to GetLinkSlaDescriptor, and both that descriptor and the
	/// request use message ID 396; change them together or replies will not pair with requests.
	/// </summary>
	[MessageDescriptorAttribute(typeof(GetLinkSlaDescriptor))]
	public class GetLinkSlaRequest : GetLinkSlaRequestBase, IMessageRequest, IEquatable<GetLinkSlaRequest>
	{
		#region Constructors

		/// <summary>
		/// A request built this way carries the base class's default Target until one is assigned.
		/// </summary>
		public GetLinkSlaRequest()
			: base()
		{
		}

		/// <param name="target">
		/// The value to set the Target:  to.
		/// </param>
		public GetLinkSlaRequest(MacAddress target)
			: this()
		{
			// Target is the only ID field of this message, and the reply is checked against it in
			// SendResult.
			Target = target;
		}

		#endregion

		#region IMessagePart Members

		/// <summary>
		/// The message ID
		/// </summary>
		ushort IMessagePart.MessageID { get { return 396; } }
		#endregion

		#region Send Methods

		/// <summary>
		/// Sends the request and collects the response.  Waits until the response is received or
		/// the request times out.  Returns an object that combines the request message, the
		/// response message, and the list of raw bytes used to transmit the request and/or
		/// response.
		/// </summary>
		/// <param name="olt">
		/// A reference to the open OLT connection to send the message through.
		/// </param>
		/// <returns>
		/// Container for the original request message, the received response message,
		/// and the list of raw bytes used to transmit the request and/or response.
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in each time for the connection to fill, so
			// results from separate sends never share state.
			return new SendResult(olt.Send(this, new GetLinkSlaResponse()));
		}

		/// <summary>
		/// Sends the request and collects the response.  Waits until the response is received or
		/// the request times out.  Returns an object that combines the request message, the
		/// response message, and the list of raw bytes used to transmit the request and/or
		/// response.  If the request is not acknowledged, an exception is thrown, otherwise the
		/// response object is returned.
		/// 
		/// Use TrySend() if you do not want an exception to be thrown.
		/// </summary>
		/// <param name="olt">
		/// A reference to the open OLT connection to send the message through.
		/// </param>
		/// <returns>
		/// Container for the original request message, the received response message,
		/// and the list of raw bytes used to transmit the request and/or response.
		/// </returns>
		/// <exception cref="RequestTimeoutException">
		/// Thrown if the response is not received within the allotted timeout of the send.
		/// </exception>
		/// <exception cref="IOException">
		/// Thrown if the underlying connection transport has broken and cannot be reconnected.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Thrown if the OltCommunication object is closed or in the process of closing.
		/// Specifically, this exception is indicated if the GetState() function of the
		/// OltCommunication object returns OltCommunicationState.Closed or
		/// CommunicationState.Closing.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Thrown if the response received could not be converted from raw bytes into a
		/// recognized structure.  Contains an automatically generated situation description
		/// containing the failing class name and field names leading to the failed field.
		/// </exception>
		/// <exception cref="RequestFailedException">
		/// Thrown if the response received indicates the OLT's attempt to process the request
		/// failed.  The exact reason for the failure is stored within the exception object.
		/// </exception>
		/// <exception cref="IDFieldMismatchException">
		/// Thrown if there was a field match failure - the values of the ID fields of the base
		/// message and the message that was actually received do not match.  This exception is
		/// also thrown when field match failures happen in the case of master/slave
		/// group/element message matching.  The exception contains precise information about
		/// the request/response failure.
		/// </exception>
		/// <seealso cref="OltCommunication.State"/>
		/// <seealso cref="OltCommunicationState"/>
		public SendResult Send(OltCommunication olt)
		{
			// TrySend never raises request errors itself; ThrowErrorExceptions turns a failed
			// result into the exceptions listed above.
			SendResult visResult = TrySend(olt);
			visResult.ThrowErrorExceptions();
			return visResult;
		}

		/// <summary>
		/// Sends the request and collects the response.  Waits until the response is received or
		/// the request times out.  Returns an object that combines the request message, the
		/// response message, and the list of raw bytes used to transmit the request and/or
		/// response.
		/// </summary>
		/// <param name="olt">
		/// A reference to the open OLT connection to send the message through.
		/// </param>
		/// <param name="timeout">
		/// A timeout for the send operation.  The timeout applies only to how long the TrySend()
		/// function waits for a matching response.  If the timeout is not set using this
		/// parameter, the send operation will use OltCommunication.DefaultMessageTimeout as the
		/// timeout for requests.  The resolution of the timeout is in milliseconds, but due to
		/// Windows restrictions the actual timeout resolution may be up to 15 milliseconds.
		/// </param>
		/// <returns>
		/// Container for the original request message, the received response message,
		/// and the list of raw bytes used to transmit the request and/or response.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as TrySend(olt), but the wait for a matching reply uses the given timeout
			// instead of the connection default.
			return new SendResult(olt.Send(this, new GetLinkSlaResponse(), timeout));
		}

		/// <summary>
		/// Sends the request and collects the response.  Waits until the response is received or
		/// the request times out.  Returns an object that combines the request message, the
		/// response message, and the list of raw bytes used to transmit the request and/or
		/// response.  If the request is not acknowledged, an exception is thrown, otherwise the
		/// response object is returned.
		/// 
		/// Use TrySend() if you do not want an exception to be thrown.
		/// </summary>
		/// <param name="olt">
		/// A reference to the open OLT connection to send the message through.
		/// </param>
		/// <param name="timeout">
		/// A timeout for the send operation.  The timeout applies only to how long the TrySend()
		/// function waits for a matching response.  If the timeout is not set using this
		/// parameter, the send operation will use OltCommunication.DefaultMessageTimeout as the
		/// timeout for requests.  The resolution of the timeout is in milliseconds, but due to
		/// Windows restrictions the actual timeout resolution may be up to 15 milliseconds.
		/// </param>
		/// <returns>
		/// Container for the original request message, the received response message,
		/// and the list of raw bytes used to transmit the request and/or response.
		/// </returns>
		/// <exception cref="RequestTimeoutException">
		/// Thrown if the response is not received within the allotted timeout of the send.
		/// </exception>
		/// <exception cref="IOException">
		/// Thrown if the underlying connection transport has broken and cannot be reconnected.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Thrown if the OltCommunication object is closed or in the process of closing.
		/// Specifically, this exception is indicated if the GetState() function of the
		/// OltCommunication object returns OltCommunicationState.Closed or
		/// CommunicationState.Closing.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Thrown if the response received could not be converted from raw bytes into a
		/// recognized structure.  Contains an automatically generated situation description
		/// containing the failing class name and field names leading to the failed field.
		/// </exception>
		/// <exception cref="RequestFailedException">
		/// Thrown if the response received indicates the OLT's attempt to process the request
		/// failed.  The exact reason for the failure is stored within the exception object.
		/// </exception>
		/// <exception cref="IDFieldMismatchException">
		/// Thrown if there was a field match failure - the values of the ID fields of the base
		/// message and the message that was actually received do not match.  This exception is
		/// also thrown when field match failures happen in the case of master/slave
		/// group/element message matching.  The exception contains precise information about
		/// the request/response failure.
		/// </exception>
		/// <seealso cref="OltCommunication.State"/>
		/// <seealso cref="OltCommunicationState"/>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			// Same as Send(olt), but with an explicit TimeSpan timeout.
			SendResult visResult = TrySend(olt, timeout);
			visResult.ThrowErrorExceptions();
			return visResult;
		}

		/// <summary>
		/// Sends the request and collects the response.  Waits until the response is received or
		/// the request times out.  Returns an object that combines the request message, the
		/// response message, and the list of raw bytes used to transmit the request and/or
		/// response.
		/// </summary>
		/// <param name="olt">
		/// A reference to the open OLT connection to send the message through.
		/// </param>
		/// <param name="timeoutMs">
		/// A timeout for the send operation in milliseconds.  The timeout applies only to how
		/// long the TrySend() function waits for a matching response.  If the timeout is not
		/// set using this parameter, the send operation will use
		/// OltCommunication.DefaultMessageTimeout as the timeout for requests.  The resolution
		/// of the timeout is in milliseconds, but due to Windows restrictions the actual timeout
		/// resolution may be up to 15 milliseconds.
		/// </param>
		/// <returns>
		/// Container for the original request message, the received response message,
		/// and the list of raw bytes used to transmit the request and/or response.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Same as TrySend(olt), but the timeout is given in milliseconds.
			return new SendResult(olt.Send(this, new GetLinkSlaResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the request and collects the response.  Waits until the response is received or
		/// the request times out.  Returns an object that combines the request message, the
		/// response message, and the list of raw bytes used to transmit the request and/or
		/// response.  If the request is not acknowledged, an exception is thrown, otherwise the
		/// response object is returned.
		/// 
		/// Use TrySend() if you do not want an exception to be thrown.
		/// </summary>
		/// <param name="olt">
		/// A reference to the open OLT connection to send the message through.
		/// </param>
		/// <param name="timeoutMs">
		/// A timeout for the send operation in milliseconds.  The timeout applies only to how
		/// long the TrySend() function waits for a matching response.  If the timeout is not
		/// set using this parameter, the send operation will use
		/// OltCommunication.DefaultMessageTimeout as the timeout for requests.  The resolution
		/// of the timeout is in milliseconds, but due to Windows restrictions the actual timeout
		/// resolution may be up to 15 milliseconds.
		/// </param>
		/// <returns>
		/// Container for the original request message, the received response message,
		/// and the list of raw bytes used to transmit the request and/or response.
		/// </returns>
		/// <exception cref="RequestTimeoutException">
		/// Thrown if the response is not received within the allotted timeout of the send.
		/// </exception>
		/// <exception cref="IOException">
		/// Thrown if the underlying connection transport has broken and cannot be reconnected.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Thrown if the OltCommunication object is closed or in the process of closing.
		/// Specifically, this exception is indicated if the GetState() function of the
		/// OltCommunication object returns OltCommunicationState.Closed or
		/// CommunicationState.Closing.
		/// </exception>
		/// <exception cref="MessageUnpackException">
		/// Thrown if the response received could not be converted from raw bytes into a
		/// recognized structure.  Contains an automatically generated situation description
		/// containing the failing class name and field names leading to the failed field.
		/// </exception>
		/// <exception cref="RequestFailedException">
		/// Thrown if the response received indicates the OLT's attempt to process the request
		/// failed.  The exact reason for the failure is stored within the exception object.
		/// </exception>
		/// <exception cref="IDFieldMismatchException">
		/// Thrown if there was a field match failure - the values of the ID fields of the base
		/// message and the message that was actually received do not match.  This exception is
		/// also thrown when field match failures happen in the case of master/slave
		/// group/element message matching.  The exception contains precise information about
		/// the request/response failure.
		/// </exception>
		/// <seealso cref="OltCommunication.State"/>
		/// <seealso cref="OltCommunicationState"/>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			// Same as Send(olt), but with a millisecond timeout.
			SendResult visResult = TrySend(olt, timeoutMs);
			visResult.ThrowErrorExceptions();
			return visResult;
		}
		#endregion

		#region Class: SendResult

		/// <summary>
		/// Typed wrapper around the raw send result. When the exchange succeeded, it checks that
		/// the reply echoes the requested Target.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The check runs only on success, because a failed or timed-out send may have no
				// Response to compare against.
				if (IsSuccess)
				{
					// A reply for a different link counts as a protocol error, and it is thrown
					// from the constructor, even when TrySend was used.
					if (!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(String.Format(
							"ID field mismatch! Target value was {0}, is now {1}",
							Request.Target, Response.Target));
					}
				}
			}

			#region Properties

			/// <summary>
			/// Gets the request message originally sent.
			/// </summary>
			public new GetLinkSlaRequest Request
			{
				// This cast holds because TrySend always builds the result from this request type.
				get { return (GetLinkSlaRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response message if it has been received.  If no response has been
			/// received, the return value is null.  As long as no exception is thrown, a
			/// non-null value is guaranteed to be available.
			/// </summary>
			public new GetLinkSlaResponse Response
			{
				// The result is null when no reply arrived; callers must check IsSuccess before
				// using it.
				get { return (GetLinkSlaResponse)base.Response; }
			}
			#endregion
		}

		#endregion

		#region IEquatable<GetLinkSlaRequest> Members

		/// <summary>
		/// Indicates whether the current message is equal to another message of the same type.
		/// </summary>
		/// <param name="other">
		/// A message of the same type to compare with this message.
		/// </param>
		public bool Equals(GetLinkSlaRequest other)
		{
			// Check for null values.
			if (other == null)
			{
				// A null argument never compares equal; the base class compares the fields.
				return false;
			}
			
			// Check fields for equality.
			return base.Equals(other);
		}
		#endregion

		#region Packable Support

		/// <summary>
		/// Serializes the modeled message to the given binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer to write the message pack result into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The request adds no fields of its own; all wire content comes from
			// GetLinkSlaRequestBase.
			base.Pack(writer);
		}

		/// <summary>
		/// Converts the given binary stream into message state information.
		/// </summary>
		/// <param name="reader">
		/// The binary reader to read the unpack source from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// The byte layout is defined entirely by the base class, so Pack and Unpack stay
			// symmetric.
			base.Unpack(reader);
		}
		#endregion

		#region IByteLength Members

		/// <summary>
		/// Gets the number of bytes required by this structure when packed into a byte
		/// stream.  This value does not include any byte stream tracking or framing overhead.
		/// </summary>
		public override int GetByteLength()
		{
			// The length equals the base length because this class serializes nothing extra.
			int visLength = base.GetByteLength();
			return visLength;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a new GetLinkSlaRequest object that is a deep copy of the current
		/// instance.
		/// </summary>
		/// <returns>
		/// A new GetLinkSlaRequest object that is a deep copy of this instance.
		/// </returns>
		public GetLinkSlaRequest Clone()
		{
			// Only Target is copied, because it is the only field the request holds.
			GetLinkSlaRequest visResult = new GetLinkSlaRequest();
			// Target is cloned rather than shared, so changing the copy's address cannot alter
			// this request.
			visResult.Target = Target.Clone();
			return visResult;
		}

		/// <summary>
		/// Creates a new GetLinkSlaRequest object that is a deep copy of the current
		/// instance.
		/// </summary>
		/// <returns>
		/// A new GetLinkSlaRequest object that is a deep copy of this instance.
		/// </returns>
		Object ICloneable.Clone()
		{
			// Explicit ICloneable implementation that forwards to the typed Clone.
			return Clone();
		}
		#endregion

		#region Response Creation
		/// <summary>
		/// Creates a corresponding <see cref="SetLinkSlaResponse"/> object with the appropriate
		/// instance identifiers set to match ours.  Other fields are set to their default
		/// values.
		/// </summary>
		public SetLinkSlaResponse ToSetResponse()
		{
			// Create the response object and set the indexing fields.
			var response = new SetLinkSlaResponse();
			// Only the ID field is carried over; the set response's other fields stay at their
			// defaults.
			response.Target = Target.Clone();

			// Return the resulting response object.
			return response;
		}
		#endregion
	}
	#endregion

	#region Class: GetLinkSlaResponse

	/// <summary>
	/// This shares descriptor and message ID 396 with GetLinkSlaRequest, which lets the framework
	/// pair the two.
	/// </summary>
	[MessageDescriptorAttribute(typeof(GetLinkSlaDescriptor))]
	public class GetLinkSlaResponse : GetLinkSlaResponseBase, IMessageResponse, IEquatable<GetLinkSlaResponse>
	{
		#region IMessagePart Members

		/// <summary>
		/// The message ID
		/// </summary>
		ushort IMessagePart.MessageID { get { return 396; } }
		#endregion

		#region IEquatable<GetLinkSlaResponse> Members

		/// <summary>
		/// Indicates whether the current message is equal to another message of the same type.
		/// </summary>
		/// <param name="other">
		/// A message of the same type to compare with this message.
		/// </param>
		public bool Equals(GetLinkSlaResponse other)
		{
			// Check for null values.
			if (other == null)
			{
				// A null argument never compares equal.
				return false;
			}
			
			// Check fields for equality.
			return base.Equals(other);
		}
		#endregion

		#region Packable Support

		/// <summary>
		/// Serializes the modeled message to the given binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer to write the message pack result into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// All response fields (Target, Param, Dba) are written by GetLinkSlaResponseBase.
			base.Pack(writer);
		}

		/// <summary>
		/// Converts the given binary stream into message state information.
		/// </summary>
		/// <param name="reader">
		/// The binary reader to read the unpack source from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads the same layout that the base Pack writes.
			base.Unpack(reader);
		}
		#endregion

		#region IByteLength Members

		/// <summary>
		/// Gets the number of bytes required by this structure when packed into a byte
		/// stream.  This value does not include any byte stream tracking or framing overhead.
		/// </summary>
		public override int GetByteLength()
		{
			// The length is entirely the base structure's length.
			int visLength = base.GetByteLength();
			return visLength;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a new GetLinkSlaResponse object that is a deep copy of the current
		/// instance.
		/// </summary>
		/// <returns>
		/// A new GetLinkSlaResponse object that is a deep copy of this instance.
		/// </returns>
		public GetLinkSlaResponse Clone()
		{
			// Each field is deep-cloned, so the copy shares no mutable state with this response.
			GetLinkSlaResponse visResult = new GetLinkSlaResponse();
			visResult.Target = Target.Clone();
			visResult.Param = Param.Clone();
			visResult.Dba = Dba.Clone();
			return visResult;
		}

		/// <summary>
		/// Creates a new GetLinkSlaResponse object that is a deep copy of the current
		/// instance.
		/// </summary>
		/// <returns>
		/// A new GetLinkSlaResponse object that is a deep copy of this instance.
		/// </returns>
		Object ICloneable.Clone()
		{
			// Explicit ICloneable implementation that forwards to the typed Clone.
			return Clone();
		}
		#endregion

		#region Response Creation
		/// <summary>
		/// Creates a corresponding <see cref="SetLinkSlaRequest"/> object with the appropriate
		/// instance identifiers set to match ours.
		/// </summary>
		public SetLinkSlaRequest ToSetRequest()
		{
			// Create the request object and set the indexing fields.
			var request = new SetLinkSlaRequest();
			// The ID and the current settings are all cloned, so editing the set request leaves
			// this response unchanged.
			request.Target = Target.Clone();

			// Set the current values.
			request.Param = Param.Clone();
			// Param and Dba are copied as read, so sending the request unchanged writes back the
			// same settings that were read.
			request.Dba = Dba.Clone();

			// Return the resulting request object.
			return request;
		}
		#endregion
	}
	#endregion

	#region Class: GetLinkSlaDescriptor

	/// <summary>
	/// Metadata for message 396. It lists the request and response types, the display text, the
	/// category, the field descriptors and the conversions to Set Link SLA (397).
	/// </summary>
	internal class GetLinkSlaDescriptor : MessageDescriptor
	{
		#region Constructor

		public GetLinkSlaDescriptor() : base(
			typeof(GetLinkSlaRequest), typeof(GetLinkSlaResponse),
			396,
			"GetLinkSla",
			"Get Link SLA",
			"Manage per-link SLA parameters",
			Categories.SlaControl)
		{
		}
		#endregion

		#region Converter Generators

		/// <summary>
		/// A get request converts to a SetLinkSla response with the same Target. The number 397
		/// here must match the set message's ID.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetLinkSlaRequest, SetLinkSlaResponse>(
						"Set Link SLA", 397, ToSetResponse),
				};
			}
		}

		/// <summary>
		/// A get response converts to a SetLinkSla request holding the values that were read, ready
		/// to modify and send back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetLinkSlaResponse, SetLinkSlaRequest>(
						"Set Link SLA", 397, ToSetRequest),
				};
			}
		}

		/// <summary>
		/// Creates a corresponding response object with the appropriate
		/// instance identifiers set to match ours.
		/// </summary>
		private static SetLinkSlaResponse ToSetResponse(GetLinkSlaRequest source)
		{
			// Delegates to the instance method so the field-copy rules live in one place.
			return source.ToSetResponse();
		}

		/// <summary>
		/// Creates a corresponding request object with the appropriate
		/// instance identifiers set to match ours.
		/// </summary>
		private static SetLinkSlaRequest ToSetRequest(GetLinkSlaResponse source)
		{
			// Delegates to the instance method so the field-copy rules live in one place.
			return source.ToSetRequest();
		}
		#endregion

		#region Access Methods
		/// <summary>
		/// Lists every field once, in request-then-response order. The ID field is shared, so it
		/// appears once only.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				{
					new GetLinkSla_IDField_TargetFieldDescriptor(),
					new GetLinkSla_Response_ParamFieldDescriptor(),
					new GetLinkSla_Response_DbaFieldDescriptor(),
				};
		}

		/// <summary>
		/// Target is the only ID field, the same one SendResult checks against the reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
				{
					new GetLinkSla_IDField_TargetFieldDescriptor(),
				};
		}

		/// <summary>
		/// The request carries only the ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
				{
					new GetLinkSla_IDField_TargetFieldDescriptor(),
				};
		}

		/// <summary>
		/// The response echoes Target and adds Param and Dba.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
				{
					new GetLinkSla_IDField_TargetFieldDescriptor(),
					new GetLinkSla_Response_ParamFieldDescriptor(),
					new GetLinkSla_Response_DbaFieldDescriptor(),
				};
		}
		#endregion
	}

	/// <summary>
	/// A single descriptor reads and writes Target on both the request base and the response base,
	/// so it can serve as the shared ID field.
	/// </summary>
	internal class GetLinkSla_IDField_TargetFieldDescriptor :
		FieldDescriptor<MacAddress, GetLinkSlaRequestBase, GetLinkSlaResponseBase>
	{
		/// <summary>
		/// The name "Target" must match the property name that the framework looks up.
		/// </summary>
		public GetLinkSla_IDField_TargetFieldDescriptor() : base("Target",
			"Target", "Logical link to manage")
		{
		}

		public override MacAddress GetValue(GetLinkSlaRequestBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetLinkSlaRequestBase parent, MacAddress value)
		{
			parent.Target = value;
		}

		public override MacAddress GetValue(GetLinkSlaResponseBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetLinkSlaResponseBase parent, MacAddress value)
		{
			parent.Target = value;
		}
	}
	#endregion

	#region Class: GetLinkSla_Response_ParamFieldDescriptor

	/// <summary>
	/// Describes Param, which exists only on the response.
	/// </summary>
	internal class GetLinkSla_Response_ParamFieldDescriptor :
		FieldDescriptor<SlaQueueParams, GetLinkSlaResponseBase>
	{
		public GetLinkSla_Response_ParamFieldDescriptor() : base("Param",
			"Param", "SLA parameters")
		{
		}

		public override SlaQueueParams GetValue(GetLinkSlaResponseBase parent)
		{
			return parent.Param;
		}

		public override void SetValue(GetLinkSlaResponseBase parent, SlaQueueParams value)
		{
			// Assigns the reference directly; no copy is made.
			parent.Param = value;
		}
	}
	#endregion

	#region Class: GetLinkSla_Response_DbaFieldDescriptor

	/// <summary>
	/// Describes Dba, which exists only on the response.
	/// </summary>
	internal class GetLinkSla_Response_DbaFieldDescriptor :
		FieldDescriptor<SlaDbaParams, GetLinkSlaResponseBase>
	{
		public GetLinkSla_Response_DbaFieldDescriptor() : base("Dba",
			"Dba", "DBA parameters")
		{
		}

		public override SlaDbaParams GetValue(GetLinkSlaResponseBase parent)
		{
			return parent.Dba;
		}

		public override void SetValue(GetLinkSlaResponseBase parent, SlaDbaParams value)
		{
			// Assigns the reference directly; no copy is made.
			parent.Dba = value;
		}
	}
	#endregion
}
