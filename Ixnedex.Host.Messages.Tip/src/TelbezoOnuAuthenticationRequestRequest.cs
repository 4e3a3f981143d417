using System;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request to authenticate onu
	/// </summary>
	public sealed class TelbezoOnuAuthenticationRequestRequest : PackableBase, IMessageRequest, IEquatable<TelbezoOnuAuthenticationRequestRequest>, ICloneable
	{
		#region Fields

		/// <summary>
		/// The link MAC is the ID field; the send result checks it against the response's link.
		/// </summary>
		private MacAddress link;
		private TelbezoOnuAuthenticationType type;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Construct blank request
		/// </summary>
		public TelbezoOnuAuthenticationRequestRequest()
		{
			// Both fields start non-null, so Pack, Equals and Clone can use Link without a null
			// check.
			link = new MacAddress();
			// This is the enum's default value, the one whose underlying value is zero.
			type = new TelbezoOnuAuthenticationType();
		}

		/// <summary>
		/// Construct request with values
		/// </summary>
		/// <param name="link">Target link MAC</param>
		/// <param name="type">ONU TELBEZO authentication type</param>
		public TelbezoOnuAuthenticationRequestRequest(MacAddress link, TelbezoOnuAuthenticationType type)
			: this()
		{
			// Assigns through the property, so a null link throws ArgumentNullException here
			// instead of failing later in Pack.
			Link = link;
			Type = type;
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
				// Link must never be null, because Pack, Unpack, Equals and Clone all use it
				// directly.
				if (value == null) throw new ArgumentNullException();
				link = value;
			}
		}

		/// <summary>
		/// Gets or sets ONU TELBEZO authentication type
		/// </summary>
		public TelbezoOnuAuthenticationType Type
		{
			get { return type; }
			set { type = value; }
		}

		#endregion Public Properties

		#region Explicit IMessagePart Interface Properties

		/// <summary>
		/// Must match the descriptor's MessageID and the response's MessageID, 569, so the request
		/// and its reply pair up.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 569; } }

		#endregion Explicit IMessagePart Interface Properties

		#region Public Methods

		/// <summary>
		/// Send request to OLT and get response
		/// </summary>
		/// <param name="olt">Backend engine used to send request</param>
		/// <returns>A structured result of the send operation</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh blank response is passed in to receive the unpacked reply from the OLT.
			return new SendResult(
				olt.Send(this, new TelbezoOnuAuthenticationRequestResponse())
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
				olt.Send(this, new TelbezoOnuAuthenticationRequestResponse(), timeout)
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
				olt.Send(this, new TelbezoOnuAuthenticationRequestResponse(), timeoutMs)
				);
		}

		#endregion Public Methods

		#region IEquatable<TelbezoOnuAuthenticationRequestRequest> Interface Methods

		/// <summary>
		/// Compare this request with another one
		/// </summary>
		/// <param name="other">Request to compare with</param>
		/// <returns>True if all fields are equal</returns>
		public bool Equals(TelbezoOnuAuthenticationRequestRequest other)
		{
			if (other == null) return false;

			// Both fields take part, so two requests for the same link with different types are
			// not equal.
			return
				Link.Equals(other.Link) &&
				Type.Equals(other.Type);
		}

		#endregion IEquatable<TelbezoOnuAuthenticationRequestRequest> Interface Methods

		#region Packing Methods

		/// <summary>
		/// Pack the value in a binary writer
		/// </summary>
		/// <param name="writer">Writer for packing value</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire order is the 6-byte link, then one type byte; Unpack must read in the same
			// order.
			Link.Pack(writer);
			// The enum is cut to one byte, so only values from 0 to 255 survive the round trip.
			writer.Write((byte)Type);
		}

		/// <summary>
		/// Unpack the value from a binary reader
		/// </summary>
		/// <param name="reader">Reader for unpacking value</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Unpacks into the existing MacAddress object rather than replacing it.
			Link.Unpack(reader);
			Type = (TelbezoOnuAuthenticationType)reader.ReadByte();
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
			retVal += 1; // TelbezoOnuAuthenticationType

			return retVal;
		}

		#endregion IHasByteLength Members

		#region Public IClonable Implementation

		/// <summary>
		/// Clone this object
		/// </summary>
		/// <returns>A brand new external copy of the object</returns>
		public TelbezoOnuAuthenticationRequestRequest Clone()
		{
			TelbezoOnuAuthenticationRequestRequest retVal = new TelbezoOnuAuthenticationRequestRequest();
			// Link is cloned so the copy does not share its MacAddress object with the source.
			retVal.Link = Link.Clone();
			retVal.Type = Type;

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
				// Only successful sends are checked; a reply for a different link throws rather
				// than being returned as a result.
				if (IsSuccess && !this.Request.Link.Equals(this.Response.Link))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
			}

			#endregion Internal Constructors

			#region Public Properties

			/// <summary>
			/// Gets a strongly typed version of the Request property
			/// </summary>
			public new TelbezoOnuAuthenticationRequestRequest Request { get { return (TelbezoOnuAuthenticationRequestRequest)base.Request; } }
			/// <summary>
			/// Gets a strongly typed version of the Response property
			/// </summary>
			public new TelbezoOnuAuthenticationRequestResponse Response { get { return (TelbezoOnuAuthenticationRequestResponse)base.Response; } }

			#endregion Public Properties

		}
	}
}
