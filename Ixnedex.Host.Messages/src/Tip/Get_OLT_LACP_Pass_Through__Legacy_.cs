using System;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///   An OLT LACP Pass Through (Legacy) Get message
	/// </summary>
	public class GetOltLacpPassThroughLegacyRequest : GetOltLacpPassThroughLegacyRequestBase
	, IMessageRequest
	{
		#region Public constructors

		/// <summary>
		///   Default constructor
		/// </summary>
		public GetOltLacpPassThroughLegacyRequest() : base() { }

		/// <summary>
		///   ID Constructor.  Sets all ID fields of the request.
		/// </summary>
		/// <param name="target">Target OLT port</param>
		public GetOltLacpPassThroughLegacyRequest(PortLabel target)
		: this()
		{
			// Target is the only ID field; the response must echo it back or SendResult throws.
			this.Target = target;
		}
		#endregion

		#region Send/receive message

		/// <summary>
		///   Message ID used by this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Request and response share ID 242, which the descriptor also registers; converters
			// use 243 for the matching Set pair.
			get { return 242; }
		}

		/// <summary>
		///   Attempt to send this message request to an OLT
		/// </summary>
		/// <param name="olt">The OLT to send to</param>
		/// <returns>(SendResult) The response from the OLT, as well as what was sent, and any errors</returns>
		public new SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed for every send, so results from different sends
			// never share state.
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughLegacyResponse()));
		}
		/// <summary>
		///   Message send result information
		/// </summary>
		/// <remarks>Contains a strongly typed Request and Response.</remarks>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The ID check runs only on success, since failed or timed-out sends may have no
				// usable response. A port mismatch throws from the constructor, so even TrySend
				// can throw.
				if (IsSuccess && !Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}
			/// <summary>
			///   Actual request sent (has correct SerialNumber, etc.)
			/// </summary>
			public new GetOltLacpPassThroughLegacyRequest Request { get { return (GetOltLacpPassThroughLegacyRequest)base.Request; } }
			/// <summary>
			///   Response from OLT
			/// </summary>
			public new GetOltLacpPassThroughLegacyResponse Response { get { return (GetOltLacpPassThroughLegacyResponse)base.Response; } }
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
			// Send is TrySend followed by ThrowErrorExceptions, so the status and timeout errors
			// listed above come from that second step.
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
			// This overload waits up to the given TimeSpan for the reply; the version without a
			// timeout uses whatever default the connection has.
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughLegacyResponse(), timeout));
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
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughLegacyResponse(), timeoutMs));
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
		public bool Equals(GetOltLacpPassThroughLegacyRequest other)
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
			// Pack, Unpack and GetByteLength all defer to the base class, where the field layout
			// is defined.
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
		public new GetOltLacpPassThroughLegacyRequest Clone()
		{
			// Only Target is copied, since the request holds no Param.
			GetOltLacpPassThroughLegacyRequest clone = new GetOltLacpPassThroughLegacyRequest();
			clone.Target = Target.Clone();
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
		/// <returns>(SetOltLacpPassThroughLegacyResponse) The response message instance</returns>
		public SetOltLacpPassThroughLegacyResponse ToSetResponse()
		{
			// The Set response carries only the ID, so Target alone is copied; Param is left at
			// its default.
			var message = new SetOltLacpPassThroughLegacyResponse();
			message.Target = Target.Clone();
			return message;
		}
	}

	/// <summary>
	///   An OLT LACP Pass Through (Legacy) Response message
	/// </summary>
	public class GetOltLacpPassThroughLegacyResponse : GetOltLacpPassThroughLegacyResponseBase
	, IMessageResponse
	{
		#region Public constructors

		/// <summary>
		///   Default constructor
		/// </summary>
		public GetOltLacpPassThroughLegacyResponse() : base() { }

		#endregion

		#region Send/receive message

		/// <summary>
		///   Message ID used by this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// This must equal the request's 242 so the reply is matched to the request.
			get { return 242; }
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
		public bool Equals(GetOltLacpPassThroughLegacyResponse other)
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
		public new GetOltLacpPassThroughLegacyResponse Clone()
		{
			GetOltLacpPassThroughLegacyResponse clone = new GetOltLacpPassThroughLegacyResponse();
			clone.Target = Target.Clone();
			// Target and Param are cloned deeply, so editing the copy never changes this response.
			clone.Param = Param.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		
		/// <summary>
		/// Returns a message that is associated with the current response
		/// </summary>
		/// <returns>(SetOltLacpPassThroughLegacyRequest) The request message instance</returns>
		public SetOltLacpPassThroughLegacyRequest ToSetRequest()
		{
			// The converted Set request receives deep copies, so it can be changed without
			// touching this response.
			var message = new SetOltLacpPassThroughLegacyRequest();
			message.Target = Target.Clone();
			message.Param = Param.Clone();
			return message;
		}
	}
}
