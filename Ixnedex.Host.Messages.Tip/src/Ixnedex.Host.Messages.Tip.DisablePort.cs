using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Framereader;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for message 23, which disables one port; its only field, the port label, is also the
	/// ID field echoed back in the response.
	/// </summary>
	public sealed class DisablePortRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DisablePortRequest>
	{
		#region Fields
		private PortLabel portToDisable;
		#endregion

		#region Constructors
		public DisablePortRequest()
		{
			// The field starts with a fresh label so it is never null, even for an instance
			// created only to be unpacked.
			portToDisable = new PortLabel();
		}

		public DisablePortRequest(PortLabel portToDisable)
			: this()
		{
			// Goes through the property so that a null label throws ArgumentNullException here as
			// well.
			PortToDisable = portToDisable;
		}
		#endregion

		#region Properties
		///<summary>
		///OLT/ONU port to disable
		///</summary>
		public PortLabel PortToDisable { get { return portToDisable; } set { if (value == null) { throw new ArgumentNullException(); } portToDisable = value; } }
		#endregion

		/// <summary>
		/// Must equal the MessageID in DisablePortDescriptor and DisablePortResponse so the
		/// framework pairs them.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 23; } }

		#region Send (no timeout)
		/// <summary>
		/// Use <paramref name="olt"/> to send this request.
		/// </summary>
		/// <param name="olt">An instance of OltCommunication.</param>
		/// <returns>A <see cref="SendMessageResponse"/> that describes whether or not the request was sent successfully. If it was, then the send result is cast as <see cref="SendResult"/> and checked for an ID mismatch.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A new empty response is passed in, for the connection to fill from the reply.
			var preWrapped = olt.Send(this, new DisablePortResponse());
			return new SendResult(preWrapped);
		}
		#endregion

		#region Send (Timeout explicit timespan)
		/// <summary>
		/// Use <paramref name="olt"/> to send this request.
		/// </summary>
		/// <param name="olt">An instance of OltCommunication.</param>
		/// <param name="timeout">The amount of time to wait for a response</param>
		/// <returns>A <see cref="SendMessageResponse"/> that describes whether or not the request was sent successfully. If it was, then the send result is cast as <see cref="SendResult"/> and checked for an ID mismatch.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			// The timeout covers only the wait for a reply; it does not change what is sent.
			var preWrapped = olt.Send(this, new DisablePortResponse(), timeout);
			return new SendResult(preWrapped);
		}
		#endregion

		#region Send (Timeout with milliseconds)
		/// <summary>
		/// Use <paramref name="olt"/> to send this request.
		/// </summary>
		/// <param name="olt">An instance of OltCommunication.</param>
		/// <param name="timeoutMs">The number of milliseconds to wait in each message. Same as supplying <see cref="TimeSpan.FromMilliseconds(Double)"/> to the send function.</param>
		/// <returns>A <see cref="SendMessageResponse"/> that describes whether or not the request was sent successfully. If it was, then the send result is cast as <see cref="SendResult"/> and checked for an ID mismatch.</returns>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			var preWrapped = olt.Send(this, new DisablePortResponse(), timeoutMs);
			return new SendResult(preWrapped);
		}
		#endregion

		#region Result subclass
		/// <summary>
		/// This message sent back as the result of a <see cref="DisablePortRequest"/>.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success, the port in the reply must equal the port that was requested; a mismatch
			/// throws IDFieldMismatchException from this constructor instead of returning a result.
			/// Failed sends skip the check.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) { if (base.IsSuccess && !Request.PortToDisable.Equals(Response.PortToDisable)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! PortToDisable value was {0}, is now {1}", Request.PortToDisable, Response.PortToDisable)); } }

			///<summary>
			/// The <see cref="DisablePortRequest"/> being sent.
			///</summary>
			public DisablePortRequest Request { get { return (DisablePortRequest)base.Request; } }
			///<summary>
			/// The <see cref="DisablePortResponse"/> returned as a result of the sent request.
			///</summary>
			public DisablePortResponse Response { get { return (DisablePortResponse)base.Response; } }
		}
		#endregion

		#region IEquatable<DisablePortRequest>
		/// <summary>
		/// Compares this <see cref="DisablePortRequest"/> for equality with <paramref name="other"/>.
		/// </summary>
		/// <param name="other"> The <see cref="DisablePortRequest"/> to compare to this instance.</param>
		/// <returns>True if the <paramref name="other"/> is equal to this instance, false otherwise.</returns>
		public Boolean Equals(DisablePortRequest other)
		{
			// A null argument counts as not equal rather than throwing.
			if (other == null) { return false; }
			// Equality rests only on the port label, because that is the message's only field.
			return PortToDisable.Equals(other.PortToDisable) && true;
		}
		#endregion

		#region IPackable Methods
		///<summary>
		///Serializes the message part.
		///</summary>
		///<param name="writer">An instance of <see cref="System.IO.BinaryWriter"/> to use to write the object.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire form is just the packed port label, with no extra header or length written
			// here.
			PortToDisable.Pack(writer);
		}

		///<summary>
		///Deserializes the message part.
		///</summary>
		///<param name="reader">An instance of <see cref="System.IO.BinaryReader"/> to use to read data.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpacks into the existing label object instead of replacing it, so the field is
			// never null after this call.
			PortToDisable.Unpack(reader);
		}
		#endregion

		#region IHasByteLength Methods
		/// <summary>
		/// Returns the number of bytes needed to represent the message part.
		/// </summary>
		/// <returns>The length of the message part in bytes.</returns>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			// The length equals the port label's packed length, because Pack writes nothing else.
			length += PortToDisable.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Methods
		/// <summary>
		/// Creates a deep copy of the message part.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public DisablePortRequest Clone()
		{
			var ret = new DisablePortRequest();
			// Assigns a cloned label so that the copy and the original do not share one mutable
			// label.
			ret.PortToDisable = PortToDisable.Clone();
			return ret;
		}
		#endregion

		#region ICloneable Members
		Object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	} // public sealed class DisablePortRequest


	/// <summary>
	/// Response for message 23; it only echoes the port label, which SendResult compares against
	/// the request.
	/// </summary>
	public sealed class DisablePortResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DisablePortResponse>
	{
		#region Fields
		private PortLabel portToDisable;
		#endregion

		#region Constructors
		public DisablePortResponse()
		{
			// Starts with an empty label so Unpack has an object to fill when the reply arrives.
			portToDisable = new PortLabel();
		}
		#endregion

		#region Properties
		///<summary>
		///OLT/ONU port to disable
		///</summary>
		public PortLabel PortToDisable { get { return portToDisable; } set { if (value == null) { throw new ArgumentNullException(); } portToDisable = value; } }
		#endregion

		/// <summary>
		/// Must equal the request's MessageID of 23.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 23; } }

		#region IEquatable<DisablePortResponse>
		/// <summary>
		/// Compares this <see cref="DisablePortResponse"/> for equality with <paramref name="other"/>.
		/// </summary>
		/// <param name="other"> The <see cref="DisablePortResponse"/> to compare to this instance.</param>
		/// <returns>True if the <paramref name="other"/> is equal to this instance, false otherwise.</returns>
		public Boolean Equals(DisablePortResponse other)
		{
			if (other == null) { return false; }
			// Compares the echoed port label alone, the response's only field.
			return PortToDisable.Equals(other.PortToDisable) && true;
		}
		#endregion

		#region IPackable Methods
		///<summary>
		///Serializes the message part.
		///</summary>
		///<param name="writer">An instance of <see cref="System.IO.BinaryWriter"/> to use to write the object.</param>
		public override void Pack(BinaryWriter writer)
		{
			PortToDisable.Pack(writer);
		}

		///<summary>
		///Deserializes the message part.
		///</summary>
		///<param name="reader">An instance of <see cref="System.IO.BinaryReader"/> to use to read data.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing label; the reply is expected to carry exactly the packed
			// label bytes.
			PortToDisable.Unpack(reader);
		}
		#endregion

		#region IHasByteLength Methods
		/// <summary>
		/// Returns the number of bytes needed to represent the message part.
		/// </summary>
		/// <returns>The length of the message part in bytes.</returns>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			length += PortToDisable.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Methods
		/// <summary>
		/// Creates a deep copy of the message part.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public DisablePortResponse Clone()
		{
			var ret = new DisablePortResponse();
			// A cloned label keeps the copy independent of this response.
			ret.PortToDisable = PortToDisable.Clone();
			return ret;
		}
		#endregion

		#region ICloneable Members
		Object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	} // public sealed class DisablePortResponse
}
