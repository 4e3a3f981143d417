using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set Link Encryption Data message request data.<br />
	/// Used to transfer single chunks of encryption or other link-specific data.<br />
	/// start code is 0x0028. End code is 0x28e.
	/// </summary>

	public class SetLinkEncryptionDataRequest : GetLinkEncryptionDataResponseBase, IMessageRequest, IEquatable<SetLinkEncryptionDataRequest>
	{

		#region Message Default Constructor

		/// <summary>
		/// Creates a new SetLinkEncryptionDataRequest message object.
		/// </summary>

		public SetLinkEncryptionDataRequest()
		{
		}

		/// <summary>
		/// Creates a new SetLinkEncryptionDataRequest message object using the given member values.
		/// </summary>

		public SetLinkEncryptionDataRequest(MacAddress linkMac, IEnumerable<byte> data)
			: this()
		{
			// Data is added to the list created by the base rather than replaced, so any bounds
			// that list enforces still apply to the supplied bytes.
			LinkMac = linkMac;
			Data.AddRange(data);
		}
		/// <summary>
		/// Creates a new SetLinkEncryptionDataRequest message object using the given member values.
		/// </summary>

		public SetLinkEncryptionDataRequest(MacAddress linkMac, params byte[] data)
			: this()
		{
			LinkMac = linkMac;
			// With the params overload, calling with only a MAC passes an empty array and leaves
			// Data empty.
			Data.AddRange(data);
		}

		#endregion

		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message ID.
		/// </summary>

		ushort IMessagePart.MessageID
		{
			// Both request and response use ID 654; the Get messages in the converters use 653.
			get { return 654; }
		}

		#endregion

		#region Send Methods

		/// <summary>
		/// Attempts to send this message request to an OLT and wait for the response. 
		/// The timeout used will be the one set as the RequestTimeout property of the OltCommunication.
		/// </summary>

		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed each time as the template the reply is unpacked
			// into, so separate sends never share a result.
			return new SendResult(olt.Send(this, new SetLinkEncryptionDataResponse()));
		}

		/// <summary>
		/// Sends this message request to an OLT and waits for the response. 
		/// The timeout used will be the one set as the RequestTimeout property of the OltCommunication.
		/// </summary>
		/// <exception cref="OltResponseTimeoutException">No response was received from the OLT within the response timeout.</exception>
		/// <exception cref="OltAccessException">An error occurred while connecting to the OLT.</exception>
		/// <exception cref="MessageFormatException">An malformed response was received from the OLT.</exception>
		/// <exception cref="InvalidOperationException">This message has no defined response type.</exception>

		public SendResult Send(OltCommunication olt)
		{
			SendResult rtrn = TrySend(olt);
			// Send differs from TrySend only here: any error recorded in the result is raised as
			// an exception instead of being left for the caller to inspect.
			rtrn.ThrowErrorExceptions();
			return rtrn;
		}


		/// <summary>
		/// Attempts to send this message request to an OLT and wait for the response.
		/// </summary>

		/// <param name="timeout">The maximum amount of time to wait for a response before returning failure.</param>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetLinkEncryptionDataResponse(), timeout));
		}

		/// <summary>
		/// Sends this message request to an OLT and waits for the response.
		/// </summary>

		/// <param name="timeout">The maximum amount of time to wait for a response.</param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult rtrn = TrySend(olt, timeout);
			rtrn.ThrowErrorExceptions();
			return rtrn;
		}


		/// <summary>
		/// Attempts to send this message request to an OLT and wait for the response.
		/// </summary>

		/// <param name="timeoutMs">The maximum amount of milliseconds to wait for a response before returning failure.</param>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetLinkEncryptionDataResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this message request to an OLT and waits for the response.
		/// </summary>

		/// <param name="timeoutMs">The maximum amount of milliseconds to wait for a response.</param>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult rtrn = TrySend(olt, timeoutMs);
			rtrn.ThrowErrorExceptions();
			return rtrn;
		}

		/// <summary>
		/// Represents an OLT communication error-free send attempt and the server response. Includes the request,
		/// response, and responding message header objects.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Creates a new SetLinkEncryptionDataRequest.SendResult instance pre-initialized with data from an existing
			/// SendMessageResponse instance, inheriting all of its properties and performing some type checking.
			/// </summary>
			/// <param name="result">The SendMessageResponse object to copy the initial values from.</param>

			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful exchange is checked, because a failed one may carry no
				// response to compare against.
				if (IsSuccess)
				{
					// The reply must name the same link as the request; otherwise it belongs to a
					// different exchange and is rejected, even though the send itself succeeded.
					if (!this.Request.LinkMac.Equals(this.Response.LinkMac))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! LinkMac value was {0}, is now {1}", this.Request.LinkMac, this.Response.LinkMac));
					}
				}
			}

			/// <summary>
			/// Gets the request as a SetLinkEncryptionDataRequest instance.
			/// </summary>

			public new SetLinkEncryptionDataRequest Request
			{
				// These casts hold because the request and response passed to Send always have
				// these two types.
				get { return (SetLinkEncryptionDataRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response as a SetLinkEncryptionDataResponse instance.
			/// </summary>

			public new SetLinkEncryptionDataResponse Response
			{
				get { return (SetLinkEncryptionDataResponse)base.Response; }
			}

		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="SetLinkEncryptionDataRequest"/> is equal to this instance.
		/// </summary>
		public bool Equals(SetLinkEncryptionDataRequest other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		#endregion

		#region IPackable Implementation

		/// <summary>
		/// Serializes this instance to the provided <see cref="BinaryWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> that will receive the serialized data.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during serialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is null.</exception>

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes a new instance using the provided <see cref="BinaryReader"/>.
		/// </summary>
		/// <param name="reader">The binary reader to read the data from.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during deserialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes that <see cref="Pack"/> will use to serialize this object. This value is equal to the number of
		/// bytes that <see cref="Unpack"/> expects to be allowed to consume.
		/// </summary>

		public override int GetByteLength()
		{
			var length = base.GetByteLength();

			return length;
		}

		#endregion

		#region ICloneable Implementation

		/// <summary>
		/// Creates a new instance of <see cref="SetLinkEncryptionDataRequest"/> with the same members as this instance.
		/// </summary>

		public new SetLinkEncryptionDataRequest Clone()
		{
			var rtrn = new SetLinkEncryptionDataRequest();
			// LinkMac and Data are cloned so that editing the copy cannot alter this request.
			rtrn.LinkMac = this.LinkMac.Clone();
			// Data is assigned wholesale here, whereas the constructors append to the existing
			// list.
			rtrn.Data = this.Data.Clone();
			return rtrn;
		}

		/// <summary>
		/// Creates a new instance of <see cref="SetLinkEncryptionDataRequest"/> with the same members as this instance.
		/// </summary>

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetLinkEncryptionDataResponse ToGetResponse()
		{
			// The Set request and Get response share a base, so every field maps straight across
			// and this gives the state the device should report after the write.
			var response = new GetLinkEncryptionDataResponse();
			response.LinkMac = this.LinkMac.Clone();
			response.Data = this.Data.Clone();

			return response;
		}

		#endregion

	}
}
