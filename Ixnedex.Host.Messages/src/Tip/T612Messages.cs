using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region Class: GetDestinationRulesRequestBase

	/// <summary>
	/// Shared base of the destination-rules request: one 16-bit DestID, used both as payload and as
	/// ID field.
	/// </summary>
	public class GetDestinationRulesRequestBase : PackableNotifyBase, IEquatable<GetDestinationRulesRequestBase>
	{
		#region Fields

		private UInt16 destID;
		#endregion

		#region Constructors

		public GetDestinationRulesRequestBase()
		{
			// 0 is the default destination entry until one is assigned.
			destID = 0;
		}

		/// <param name="destID">
		/// The value to set the DestID:  to.
		/// </param>
		public GetDestinationRulesRequestBase(UInt16 destID) : this()
		{
			DestID = destID;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The destination entry to access.
		/// </summary>
		public UInt16 DestID
		{
			get
			{
				return destID;
			}
			set
			{
				// Setting an unchanged value raises no PropertyChanged event.
				if (value == DestID)
				{
					return;
				}
				
				// Update the value.
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		#endregion

		#region IEquatable<GetDestinationRulesRequestBase> Members

		/// <summary>
		/// Indicates whether the current message is equal to another message of the same type.
		/// </summary>
		/// <param name="other">
		/// A message of the same type to compare with this message.
		/// </param>
		public bool Equals(GetDestinationRulesRequestBase other)
		{
			// Check for null values.
			if (other == null)
			{
				return false;
			}
			
			// Check fields for equality.
			return DestID.Equals(other.DestID);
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
			// BinaryWriter writes UInt16 little-endian; this is 2 bytes, matching GetByteLength.
			writer.Write(DestID);
		}

		/// <summary>
		/// Converts the given binary stream into message state information.
		/// </summary>
		/// <param name="reader">
		/// The binary reader to read the unpack source from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// ReadUInt16 throws EndOfStreamException when fewer than 2 bytes remain; it is
				// reported as a failure at "DestID".
				DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DestID");
			}
			
		}
		#endregion

		#region IByteLength Members

		/// <summary>
		/// Gets the number of bytes required by this structure when packed into a byte
		/// stream.  This value does not include any byte stream tracking or framing overhead.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// 2 bytes for the UInt16 DestID. Update this if fields are added to Pack.
			length += 2;
			return length;
		}
		#endregion
	}
	#endregion

	#region Class: GetDestinationRulesRequest

	/// <summary>
	/// Bound to GetDestinationRulesDescriptor; the request's message ID is 516.
	/// </summary>
	[MessageDescriptorAttribute(typeof(GetDestinationRulesDescriptor))]
	public class GetDestinationRulesRequest : GetDestinationRulesRequestBase, IMessageRequest, IEquatable<GetDestinationRulesRequest>
	{
		#region Constructors

		public GetDestinationRulesRequest()
			: base()
		{
		}

		/// <param name="destID">
		/// The value to set the DestID:  to.
		/// </param>
		public GetDestinationRulesRequest(UInt16 destID)
			: this()
		{
			DestID = destID;
		}
		#endregion

		#region IMessagePart Members

		/// <summary>
		/// The message ID
		/// </summary>
		ushort IMessagePart.MessageID { get { return 516; } }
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
			// A fresh response object is filled by the connection on each send.
			return new SendResult(olt.Send(this, new GetDestinationRulesResponse()));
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
			// Throws the documented exceptions when the result reports failure.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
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
			// Same as TrySend(olt), with an explicit TimeSpan timeout.
			return new SendResult(olt.Send(this, new GetDestinationRulesResponse(), timeout));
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
			// Same as Send(olt), with an explicit TimeSpan timeout.
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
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
			// Same as TrySend(olt), with a millisecond timeout.
			return new SendResult(olt.Send(this, new GetDestinationRulesResponse(), timeoutMs));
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
			// Same as Send(olt), with a millisecond timeout.
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region IEquatable<GetDestinationRulesRequest> Members

		/// <summary>
		/// Indicates whether the current message is equal to another message of the same type.
		/// </summary>
		/// <param name="other">
		/// A message of the same type to compare with this message.
		/// </param>
		public bool Equals(GetDestinationRulesRequest other)
		{
			// Check for null values.
			if (other == null)
			{
				// A null argument never compares equal; DestID is compared in the base class.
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
			// All wire content is the base class's 2-byte DestID.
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
			// The length equals the base's 2 bytes, since nothing else is serialized.
			int length = base.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a new GetDestinationRulesRequest object that is a deep copy of the current
		/// instance.
		/// </summary>
		/// <returns>
		/// A new GetDestinationRulesRequest object that is a deep copy of this instance.
		/// </returns>
		public GetDestinationRulesRequest Clone()
		{
			GetDestinationRulesRequest result = new GetDestinationRulesRequest();
			// DestID is a value type, so plain assignment is a full copy.
			result.DestID = DestID;
			return result;
		}

		/// <summary>
		/// Creates a new GetDestinationRulesRequest object that is a deep copy of the current
		/// instance.
		/// </summary>
		/// <returns>
		/// A new GetDestinationRulesRequest object that is a deep copy of this instance.
		/// </returns>
		Object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Response Creation

		/// <summary>
		/// Creates a corresponding <see cref="AddDestinationRulesResponse"/> object with the appropriate
		/// instance identifiers set to match ours.  Other fields are set to their default
		/// values.
		/// </summary>
		public AddDestinationRulesResponse ToAddResponse()
		{
			// Create the response object and set the indexing fields.
			AddDestinationRulesResponse response = new AddDestinationRulesResponse();
			// Only DestID is copied; the rest of the add response stays at its defaults.
			response.DestID = DestID;
			return response;
		}

		/// <summary>
		/// Creates a corresponding <see cref="DeleteDestinationRulesResponse"/> object with the appropriate
		/// instance identifiers set to match ours.  Other fields are set to their default
		/// values.
		/// </summary>
		public DeleteDestinationRulesResponse ToDeleteResponse()
		{
			// Create the response object and set the indexing fields.
			DeleteDestinationRulesResponse response = new DeleteDestinationRulesResponse();
			// Only DestID is copied; the rest of the delete response stays at its defaults.
			response.DestID = DestID;
			return response;
		}
		#endregion

		#region Class: SendResult

		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The check runs only on success, because Response may be null otherwise.
				if (IsSuccess)
				{
					// The reply must name the same destination entry; a mismatch throws from the
					// constructor, even through TrySend.
					if (!Request.DestID.Equals(Response.DestID))
					{
						throw new IDFieldMismatchException(String.Format(
							"ID field mismatch! DestID value was {0}, is now {1}",
							Request.DestID, Response.DestID));
					}
				}
			}

			#region Properties

			/// <summary>
			/// Gets the request message originally sent.
			/// </summary>
			public new GetDestinationRulesRequest Request
			{
				get { return (GetDestinationRulesRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response message if it has been received.  If no response has been
			/// received, the return value is null.  As long as no exception is thrown, a
			/// non-null value is guaranteed to be available.
			/// </summary>
			public new GetDestinationRulesResponse Response
			{
				// The result is null when no reply was received.
				get { return (GetDestinationRulesResponse)base.Response; }
			}
			#endregion
		}
		#endregion
	}
	#endregion
}
