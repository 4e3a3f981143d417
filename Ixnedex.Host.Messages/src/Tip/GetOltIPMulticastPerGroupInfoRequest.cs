using System;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///   Get OLT IP Multicast Per Group Info message
	/// </summary>
	public class GetOltIPMulticastPerGroupInfoRequest : GetOltIPMulticastPerGroupInfoRequestBase
	, IMessageRequest
	{
		#region Public constructors

		/// <summary>
		///   Default constructor
		/// </summary>
		public GetOltIPMulticastPerGroupInfoRequest() : base() { }

		/// <summary>
		///   ID Constructor.  Sets all ID fields of the request.
		/// </summary>
		public GetOltIPMulticastPerGroupInfoRequest(UInt16 domainId)
		: this()
		{
			// DomainId is the only ID field and must come back unchanged in the response.
			this.DomainId = domainId;
		}
		#endregion

		#region Send/receive message

		/// <summary>
		///   Message ID used by this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Message ID 339 is used for both the request and the response.
			get { return 339; }
		}

		/// <summary>
		///   Attempt to send this message request to an OLT
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		public new SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltIPMulticastPerGroupInfoResponse()));
		}
		/// <summary>
		///   Message send result information
		/// </summary>
		/// <remarks>Contains a strongly typed Request and Response.</remarks>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// DomainId is a UInt16, so Equals compares values; on a mismatch the
					// constructor throws even when reached through TrySend.
					if (!Request.DomainId.Equals(Response.DomainId)) throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
				}
			}
			/// <summary>
			///   Actual request sent (has correct SerialNumber, etc.)
			/// </summary>
			public new GetOltIPMulticastPerGroupInfoRequest Request { get { return (GetOltIPMulticastPerGroupInfoRequest)base.Request; } }
			/// <summary>
			///   Response from OLT
			/// </summary>
			public new GetOltIPMulticastPerGroupInfoResponse Response { get { return (GetOltIPMulticastPerGroupInfoResponse)base.Response; } }
		}

		/// <summary>
		///   Attempt to send this message request to an OLT
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		/// <exception cref="OltCommunicationStatusException">Response status indicates an error occurred</exception>
		/// <exception cref="IDFieldMismatchException">ID fields in response do not match the request</exception>
		/// <exception cref="MessageTimedOutException">A response was not received in the specified timeout</exception>
		public new SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region Send/receive with timeout

		/// <summary>
		///   Attempt to send this message request to an OLT, using a timeout, in milliseconds
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <param name="timeout">Timeout to wait for response</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// This waits up to the given TimeSpan; the int overload takes the wait in
			// milliseconds.
			return new SendResult(olt.Send(this, new GetOltIPMulticastPerGroupInfoResponse(), timeout));
		}

		/// <summary>
		///   Attempt to send this message request to an OLT, using a timeout, in milliseconds
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <param name="timeout">Timeout to wait for response</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		/// <exception cref="OltCommunicationStatusException">Response status indicates an error occurred</exception>
		/// <exception cref="IDFieldMismatchException">ID fields in response do not match the request</exception>
		/// <exception cref="MessageTimedOutException">A response was not received in the specified timeout</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		///   Attempt to send this message request to an OLT, using a timeout, in milliseconds
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <param name="timeoutMs">Timeout to wait for response in milliseconds</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltIPMulticastPerGroupInfoResponse(), timeoutMs));
		}

		/// <summary>
		///   Attempt to send this message request to an OLT, using a timeout, in milliseconds
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <param name="timeoutMs">Timeout to wait for response in milliseconds</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		/// <exception cref="OltCommunicationStatusException">Response status indicates an error occurred</exception>
		/// <exception cref="IDFieldMismatchException">ID fields in response do not match the request</exception>
		/// <exception cref="MessageTimedOutException">A response was not received in the specified timeout</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region Equality and Hash code

		/// <summary>
		///   Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		///   true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(GetOltIPMulticastPerGroupInfoRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		#region Pack/Unpack

		/// <summary>
		///   Encodes this object into the specified buffer
		/// </summary>
		/// <param name="writer">Buffer to encode into</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		///   Initializes this object from the specified buffer
		/// </summary>
		/// <param name="reader">Buffer to read from</param>
		/// <exception cref="MessageUnpackException">Unable to unpack message field</exception>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		#endregion

		#region Byte Length

		/// <summary>
		///   Gets the number of bytes required to encode this object
		/// </summary>
		/// <returns>
		///   A count of the bytes that would be encoded into a buffer.
		/// </returns>
		public override int GetByteLength()
		{
			int sum = base.GetByteLength();
			return sum;
		}

		#endregion

		#region Cloning

		/// <summary>
		///   Creates a new object that is a copy of this instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		/// <remarks>
		///   Unlike <see cref="ICloneable.Clone"/>, this is a "smart" method that specifies the return type (not just object).
		/// </remarks>
		public new GetOltIPMulticastPerGroupInfoRequest Clone()
		{
			GetOltIPMulticastPerGroupInfoRequest clone = new GetOltIPMulticastPerGroupInfoRequest();
			// DomainId is a value type, so a plain assignment copies it.
			clone.DomainId = DomainId;
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		
		/// <summary>
		/// Returns a message that is associated with the current request
		/// </summary>
		/// <returns>(AddOltIPMulticastPerGroupInfoResponse) The response message instance</returns>
		public AddOltIPMulticastPerGroupInfoResponse ToAddResponse()
		{
			// Only DomainId is set in the Add response; every other field keeps its default.
			var message = new AddOltIPMulticastPerGroupInfoResponse();
			message.DomainId = DomainId;
			return message;
		}
		
		/// <summary>
		/// Returns a message that is associated with the current request
		/// </summary>
		/// <returns>(DeleteOltIPMulticastPerGroupInfoResponse) The response message instance</returns>
		public DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse()
		{
			// As with Add, only the ID field carries over into the Delete response.
			var message = new DeleteOltIPMulticastPerGroupInfoResponse();
			message.DomainId = DomainId;
			return message;
		}
	}
}
