using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// <para>Manage the parameters of a TFTP upgrade session</para>
	/// <para>The message has the fields:</para>
	/// <para> SessionID [Type: <see cref="System.UInt16"/>]
	/// <para>Target TFTP session ID</para>
	/// </para>
	/// </summary>
	public class GetTftpSessionParametersRequest : GetTftpSessionParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetTftpSessionParametersRequest>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="GetTftpSessionParametersRequest"/> with all fields set to default values
		/// </summary>
		public GetTftpSessionParametersRequest()
		{ }


		/// <summary>
		/// Initializes a new <see cref="GetTftpSessionParametersRequest"/> with the specified values
		/// </summary>
		public GetTftpSessionParametersRequest(ushort sessionID)
			: this()
		{
			// Goes through the SessionID property of the base class.
			SessionID = sessionID;
		}

		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// 554 must match the ID in GetTftpSessionParametersDescriptor and in the response class.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 554; }
		}


		/// <summary>
		/// <para>Attempts to send <see cref="GetTftpSessionParametersRequest"/> over an OLT connection</para>
		/// <para>Communication errors are mostly handled via exceptions (see return type</para>
		/// </summary>
		/// <param name="olt">
		/// <para>OLT connection on which to send the message</para>
		/// <para>If null, will return with error <see cref="SendRawMessageResponse.ErrorTypes.NullOltConnection"/></para>
		/// </param>
		/// <returns>
		/// <para>An object describing the success or failure of the Send operation</para>
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed for the connection to fill in; olt is dereferenced
			// directly here.
			return new SendResult(olt.Send(this, new GetTftpSessionParametersResponse()));
		}

		/// <summary>
		/// <para>Sends <see cref="GetTftpSessionParametersRequest"/> over an OLT connection</para>
		/// <para>Communication errors are mostly handled via exceptions (see return type</para>
		/// </summary>
		/// <param name="olt">
		/// <para>OLT connection on which to send the message</para>
		/// <para>If null, will throw error <see cref="SendRawMessageResponse.ErrorTypes.NullOltConnection"/>"/></para>
		/// </param>
		/// <returns>
		/// <para>An object describing the success or failure of the Send operation</para>
		/// </returns>
		/// <exception cref="StatusMessageException">Thrown when the OLT returns a status message instead of the desired response</exception>
		/// <exception cref="NoResponseException">Thrown when no response is received from the OLT</exception>
		/// <exception cref="BadIDException">Thrown when the ID fields contained in the response did not match the request</exception>
		/// <exception cref="SendRawMessageResponse.NullOltConnectionException">Thrown when the connection was not provided</exception>
		public SendResult Send(OltCommunication olt)
		{
			// Send is TrySend followed by turning error states into exceptions.
			var status = TrySend(olt);
			status.ThrowErrorExceptions();
			return status;
		}


		/// <summary>
		/// Attempts to send <see cref="GetTftpSessionParametersRequest"/> over an OLT connection
		/// </summary>
		/// <param name="olt">
		/// OLT connection on which to send the message
		/// If null, will return with error <see cref="SendRawMessageResponse.ErrorTypes.NullOltConnection"/>
		/// </param>
		/// <param name="timeout">
		/// Specified timeout for the operation, must be greater than 0
		/// </param>
		/// <returns>
		/// <para>An object describing the success or failure of the Send operation</para>
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{ 
			// The timeout is passed to the connection unchanged; this method does not validate it.
			return new SendResult(olt.Send(this, new GetTftpSessionParametersResponse(), timeout));
		}

		/// <summary>
		/// Sends <see cref="GetTftpSessionParametersRequest"/> over an OLT connection
		/// </summary>
		/// <param name="olt">
		/// OLT connection on which to send the message
		/// If null, will throw error <see cref="SendRawMessageResponse.ErrorTypes.NullOltConnection"/>"/>
		/// </param>
		/// <param name="timeout">
		/// Specified timeout for the operation, must be greater than 0
		/// </param>
		/// <returns>
		/// <para>An object describing the success or failure of the Send operation</para>
		/// </returns>
		/// <exception cref="StatusMessageException">Thrown when the OLT returns a status message instead of the desired response</exception>
		/// <exception cref="NoResponseException">Thrown when no response is received from the OLT</exception>
		/// <exception cref="BadIDException">Thrown when the ID fields contained in the response did not match the request</exception>
		/// <exception cref="SendRawMessageResponse.NullOltConnectionException">Thrown when the connection was not provided</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var status = TrySend(olt, timeout);
			status.ThrowErrorExceptions();
			return status;
		}


		/// <summary>
		/// Attempts to send <see cref="GetTftpSessionParametersRequest"/> over an OLT connection
		/// </summary>
		/// <param name="olt">
		/// OLT connection on which to send the message
		/// If null, will return with error <see cref="SendRawMessageResponse.ErrorTypes.NullOltConnection"/>
		/// </param>
		/// <param name="timeoutMs">
		/// Specified timeout in milliseconds, must be greater than 0
		/// </param>
		/// <returns>
		/// <para>An object describing the success or failure of the Send operation</para>
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// The millisecond timeout is passed to the connection unchanged; this method does not
			// validate it.
			return new SendResult(olt.Send(this, new GetTftpSessionParametersResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends <see cref="GetTftpSessionParametersRequest"/> over an OLT connection
		/// </summary>
		/// <param name="olt">
		/// OLT connection on which to send the message
		/// If null, will throw error <see cref="SendRawMessageResponse.ErrorTypes.NullOltConnection"/>"/>
		/// </param>
		/// <param name="timeoutMs">
		/// Specified timeout in milliseconds, must be greater than 0
		/// </param>
		/// <returns>
		/// <para>An object describing the success or failure of the Send operation</para>
		/// </returns>
		/// <exception cref="StatusMessageException">Thrown when the OLT returns a status message instead of the desired response</exception>
		/// <exception cref="NoResponseException">Thrown when no response is received from the OLT</exception>
		/// <exception cref="BadIDException">Thrown when the ID fields contained in the response did not match the request</exception>
		/// <exception cref="SendRawMessageResponse.NullOltConnectionException">Thrown when the connection was not provided</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var status = TrySend(olt, timeoutMs);
			status.ThrowErrorExceptions();
			return status;
		}
		#endregion

		/// <summary>
		/// Contains the result of an attempted <see cref="TrySend"/> or <see cref="Send"/> operation
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			#region Constructors
			/// <summary>
			/// For internal use only - constructs the object through available information
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The session ID check runs only on success, because Request and Response are only
				// compared then.
				if (IsSuccess)
				{
					// If the response echoes a different SessionID, an IDFieldMismatchException is
					// thrown from the constructor, so TrySend can throw too.
					if (!Request.SessionID.Equals(Response.SessionID))
					{ throw new IDFieldMismatchException(string.Format("ID field mismatch! SessionID value was {0}, is now {1}", Request.SessionID, Response.SessionID)); }
				}
			}
			#endregion

			#region Public Properties

			/// <summary>
			/// The request message that was sent, as a <see cref="GetTftpSessionParametersRequest"/>
			/// </summary>
			public new GetTftpSessionParametersRequest Request
			{
				// The cast holds because only this class builds SendResult, always with its own
				// request type.
				get { return (GetTftpSessionParametersRequest)base.Request; }
			}


			/// <summary>
			/// The response message that was received, as a <see cref="GetTftpSessionParametersResponse"/>
			/// </summary>
			public new GetTftpSessionParametersResponse Response
			{
				get { return (GetTftpSessionParametersResponse)base.Response; }
			}
			#endregion
		}

		#region Comparison

		/// <summary>
		/// Determines if another <see cref="GetTftpSessionParametersRequest"/> contains the same data as this one
		/// </summary>
		public bool Equals(GetTftpSessionParametersRequest other)
		{
			// Comparing field data is left to the base class; this overload only narrows the type.
			if (other == null)
				return false;

			//Base message will do the check for whole message
			//we just need to make sure the object type is the same
			return base.Equals(other);
		}
		#endregion

		#region Packing

		/// <summary>
		/// Writes the binary data that represents this <see cref="GetTftpSessionParametersRequest"/> to a stream, using the given <see cref="BinaryWriter"/>
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// The request adds no fields beyond the base class, so packing, unpacking and length
			// are all delegated to it.
			base.Pack(writer);
		}

		/// <summary>
		/// Reads binary data from a stream and uses it to set the properties of this <see cref="GetTftpSessionParametersRequest"/>
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes the packed form of the message requires
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}


		/// <summary>
		/// Creates a copy of this <see cref="GetTftpSessionParametersRequest"/>
		/// </summary>
		public new GetTftpSessionParametersRequest Clone()
		{
			// SessionID is a value type, so the copy shares nothing with this request.
			var clone = new GetTftpSessionParametersRequest();
			clone.SessionID = SessionID;

			return clone;
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// Creates a <see cref="SetTftpSessionParametersResponse"/> with the same data as this <see cref="GetTftpSessionParametersRequest"/>
		/// </summary>
		/// <returns>
		/// A new <see cref="SetTftpSessionParametersResponse"/>
		/// </returns>
		/// <remarks>
		/// Used in message conversions
		/// </remarks>
		public SetTftpSessionParametersResponse ToSetResponse()
		{
			// Only SessionID is carried over; the response's other fields keep their defaults.
			var converted = new SetTftpSessionParametersResponse();
			converted.SessionID = SessionID;

			return converted;
		}
	}
}
