using System;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request to report ONU TELBEZO authentication result
	/// </summary>
	public sealed class TelbezoOnuAuthenticationResultRequest : PackableBase, IMessageRequest, IEquatable<TelbezoOnuAuthenticationResultRequest>, ICloneable
	{
		#region Fields

		/// <summary>
		/// The link MAC is the ID field that the send result checks against the response.
		/// </summary>
		private MacAddress link;
		/// <summary>
		/// Defaults to Success in the constructor, so a blank request reports success unless it is
		/// changed.
		/// </summary>
		private TelbezoOnuAuthenticationResultCode result;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Construct blank request
		/// </summary>
		public TelbezoOnuAuthenticationResultRequest()
		{
			// Both fields get values first, so the value constructor's property sets can validate
			// against an initialized object.
			link = new MacAddress();
			// Set explicitly to Success rather than left at the enum's zero default.
			result = TelbezoOnuAuthenticationResultCode.Success;
		}

		/// <summary>
		/// Construct request with values
		/// </summary>
		/// <param name="link">Target link MAC</param>
		/// <param name="result">ONU TELBEZO authentication result</param>
		public TelbezoOnuAuthenticationResultRequest(MacAddress link, TelbezoOnuAuthenticationResultCode result)
			: this()
		{
			// Assigns through the property so that a null link throws right away.
			Link = link;
			Result = result;
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Gets or sets target link MAC
		/// </summary>
		public MacAddress Link
		{
			get { return link; }
			set
			{
				// Link must never be null, because Pack, Unpack, Equals and Clone all dereference
				// it.
				if (value == null) throw new ArgumentNullException();
				link = value;
			}
		}

		/// <summary>
		/// Gets or sets ONU TELBEZO authentication result
		/// </summary>
		public TelbezoOnuAuthenticationResultCode Result
		{
			get { return result; }
			set { result = value; }
		}

		#endregion Public Properties

		#region Explicit IMessagePart Interface Properties

		/// <summary>
		/// Must match the descriptor and the response, 570; otherwise replies are not paired with
		/// this request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 570; } }

		#endregion Explicit IMessagePart Interface Properties

		#region Public Methods

		/// <summary>
		/// Send request to OLT and get response
		/// </summary>
		/// <param name="olt">Backend engine used to send request</param>
		/// <returns>A structured result of the send operation</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A blank response object is passed in to receive the OLT's reply.
			return new SendResult(
				olt.Send(this, new TelbezoOnuAuthenticationResultResponse())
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
				olt.Send(this, new TelbezoOnuAuthenticationResultResponse(), timeout)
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
				olt.Send(this, new TelbezoOnuAuthenticationResultResponse(), timeoutMs)
				);
		}

		#endregion Public Methods

		#region IEquatable<TelbezoOnuAuthenticationResultRequest> Interface Methods

		/// <summary>
		/// Compare this request with another one
		/// </summary>
		/// <param name="other">Request to compare with</param>
		/// <returns>True if all fields are equal</returns>
		public bool Equals(TelbezoOnuAuthenticationResultRequest other)
		{
			if (other == null) return false;

			// Result takes part in equality, so the same link with different codes is not equal.
			return
				Link.Equals(other.Link) &&
				Result.Equals(other.Result);
		}

		#endregion IEquatable<TelbezoOnuAuthenticationResultRequest> Interface Methods

		#region Packing Methods

		/// <summary>
		/// Pack the value in a binary writer
		/// </summary>
		/// <param name="writer">Writer for packing value</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire order is the 6-byte link, then one result byte; Unpack mirrors it.
			Link.Pack(writer);
			// The result code is cut to one byte, so only values from 0 to 255 round-trip.
			writer.Write((byte)Result);
		}

		/// <summary>
		/// Unpack the value from a binary reader
		/// </summary>
		/// <param name="reader">Reader for unpacking value</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			Link.Unpack(reader);
			// Any byte value is accepted, including ones with no named
			// TelbezoOnuAuthenticationResultCode member.
			Result = (TelbezoOnuAuthenticationResultCode)reader.ReadByte();
		}

		#endregion Packing Methods

		#region IHasByteLength Members

		/// <summary>
		/// Gets the number of bytes that represents this object
		/// </summary>
		/// <returns>Number of bytes the object takes up</returns>
		public int GetByteLength()
		{
			// This must stay in step with Pack: 6 + 1 = 7 bytes.
			int retVal = 0;
			retVal += 6; // MacAddress
			retVal += 1; // TelbezoOnuAuthenticationResultCode

			return retVal;
		}

		#endregion IHasByteLength Members

		#region Public IClonable Implementation

		/// <summary>
		/// Clone this object
		/// </summary>
		/// <returns>A brand new external copy of the object</returns>
		public TelbezoOnuAuthenticationResultRequest Clone()
		{
			TelbezoOnuAuthenticationResultRequest retVal = new TelbezoOnuAuthenticationResultRequest();
			// Link is cloned so the copy is independent of the source's MacAddress.
			retVal.Link = Link.Clone();
			retVal.Result = Result;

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
				// Only successful sends are checked; a mismatched link in the reply throws
				// IDFieldMismatchException.
				if (IsSuccess && !this.Request.Link.Equals(this.Response.Link))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
			}

			#endregion Internal Constructors

			#region Public Properties

			/// <summary>
			/// Gets a strongly typed version of the Request property
			/// </summary>
			public new TelbezoOnuAuthenticationResultRequest Request { get { return (TelbezoOnuAuthenticationResultRequest)base.Request; } }
			/// <summary>
			/// Gets a strongly typed version of the Response property
			/// </summary>
			public new TelbezoOnuAuthenticationResultResponse Response { get { return (TelbezoOnuAuthenticationResultResponse)base.Response; } }

			#endregion Public Properties

		}
	}
}
