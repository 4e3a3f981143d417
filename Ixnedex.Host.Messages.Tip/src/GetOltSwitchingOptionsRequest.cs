using System;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request get OLT switching / TELBEZO options
	/// </summary>
	public sealed class GetOltSwitchingOptionsRequest : PackableBase, IMessageRequest, IEquatable<GetOltSwitchingOptionsRequest>, ICloneable
	{

		#region Constructors

		/// <summary>
		/// Construct blank request
		/// </summary>
		public GetOltSwitchingOptionsRequest()
		{
		}

		#endregion Constructors

		#region Explicit IMessagePart Interface Properties

		/// <summary>
		/// Must match GetOltSwitchingOptionsResponse's ID, 571, so the reply pairs with this
		/// request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 571; } }

		#endregion Explicit IMessagePart Interface Properties

		#region Public Methods

		/// <summary>
		/// Send request to OLT and get response
		/// </summary>
		/// <param name="olt">Backend engine used to send request</param>
		/// <returns>A structured result of the send operation</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A blank response is passed in and is filled with the OLT's options on reply.
			return new SendResult(
				olt.Send(this, new GetOltSwitchingOptionsResponse())
				);
		}

		/// <summary>
		/// Send request to OLT and get response with timeout
		/// </summary>
		/// <param name="olt">Backend engine used to send request</param>
		/// <param name="timeout">Timeout for response</param>
		/// <returns>A structured result of the send operation</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new GetOltSwitchingOptionsResponse(), timeout)
				);
		}

		/// <summary>
		/// Send request to OLT and get response with timeout in Ms
		/// </summary>
		/// <param name="olt">Backend engine used to send request</param>
		/// <param name="timeoutMs">Timeout in milliseconds</param>
		/// <returns>A structured result of the send operation</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new GetOltSwitchingOptionsResponse(), timeoutMs)
				);
		}

		#endregion Public Methods

		#region IEquatable<GetOltSwitchingOptionsRequest> Interface Methods

		/// <summary>
		/// Compare this request with another one
		/// </summary>
		/// <param name="other">Request to compare with</param>
		/// <returns>True if the other request is not null</returns>
		public bool Equals(GetOltSwitchingOptionsRequest other)
		{
			// The request has no fields, so every non-null instance is equal to every other.
			if (other == null) return false;

			return
				true;
		}

		#endregion IEquatable<GetOltSwitchingOptionsRequest> Interface Methods

		#region Packing Methods

		/// <summary>
		/// Pack the value in a binary writer
		/// </summary>
		/// <param name="writer">Writer for packing value</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
		}

		/// <summary>
		/// Unpack the value from a binary reader
		/// </summary>
		/// <param name="reader">Reader for unpacking value</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
		}

		#endregion Packing Methods

		#region IHasByteLength Members

		/// <summary>
		/// Gets the number of bytes that represents this object
		/// </summary>
		/// <returns>Number of bytes the object takes up</returns>
		public int GetByteLength()
		{
			// The request has an empty payload, so the length is zero and agrees with the empty
			// Pack.
			int retVal = 0;

			return retVal;
		}

		#endregion IHasByteLength Members

		#region Public IClonable Implementation

		/// <summary>
		/// Clone this object
		/// </summary>
		/// <returns>A brand new external copy of the object</returns>
		public GetOltSwitchingOptionsRequest Clone()
		{
			// With no fields, a new instance is a full copy.
			GetOltSwitchingOptionsRequest retVal = new GetOltSwitchingOptionsRequest();

			return retVal;
		}

		#endregion Public IClonable Implementation

		#region Explicit ICloneable Implementation

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion Explicit ICloneable Implementation

		/// <summary>
		/// Convert this request object to a response object
		/// </summary>
		/// <returns>Converted response object</returns>
		public SetOltSwitchingOptionsResponse ToSetResponse()
		{
			// Returns a blank SetOltSwitchingOptionsResponse; this request has no values to carry
			// into it.
			SetOltSwitchingOptionsResponse retVal = new SetOltSwitchingOptionsResponse();

			return retVal;
		}

		/// <summary>
		/// Return structured information about the result of a send operation
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			#region Internal Constructors

			/// <summary>
			/// Initialize the send result object from a generic send response
			/// </summary>
			/// <param name="result">Send response to get info from</param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			#endregion Internal Constructors

			#region Public Properties

			/// <summary>
			/// Gets a strongly typed version of the Request property
			/// </summary>
			public new GetOltSwitchingOptionsRequest Request { get { return (GetOltSwitchingOptionsRequest)base.Request; } }
			/// <summary>
			/// Gets a strongly typed version of the Response property
			/// </summary>
			public new GetOltSwitchingOptionsResponse Response { get { return (GetOltSwitchingOptionsResponse)base.Response; } }

			#endregion Public Properties

		}
	}
}
