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
	/// Request for message 24, which enables one port; the port label is both its only field and
	/// its ID field.
	/// </summary>
	public sealed class EnablePortRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnablePortRequest>
	{
		#region Fields
		private PortLabel portToEnable;
		#endregion

		#region Constructors
		public EnablePortRequest()
		{
			// Starts with a fresh label, never null, so the message can be unpacked into right
			// away.
			portToEnable = new PortLabel();
		}

		public EnablePortRequest(PortLabel portToEnable)
			: this()
		{
			// Uses the property so that passing a null label throws.
			PortToEnable = portToEnable;
		}
		#endregion

		#region Properties
		///<summary>
		///OLT/ONU port to enable
		///</summary>
		public PortLabel PortToEnable { get { return portToEnable; } set { if (value == null) { throw new ArgumentNullException(); } portToEnable = value; } }
		#endregion

		/// <summary>
		/// Must match the MessageID used for EnablePortResponse and its descriptor.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 24; } }

		#region Send (no timeout)
		/// <summary>
		/// Use <paramref name="olt"/> to send this request.
		/// </summary>
		/// <param name="olt">An instance of OltCommunication.</param>
		/// <returns>A <see cref="SendMessageResponse"/> that describes whether or not the request was sent successfully. If it was, then the send result is cast as <see cref="SendResult"/> and checked for an ID mismatch.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// The connection fills the new empty response object from the reply.
			var preWrapped = olt.Send(this, new EnablePortResponse());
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
			var preWrapped = olt.Send(this, new EnablePortResponse(), timeout);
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
			// The millisecond overload only passes the count on to the connection; no conversion
			// is done here.
			var preWrapped = olt.Send(this, new EnablePortResponse(), timeoutMs);
			return new SendResult(preWrapped);
		}
		#endregion

		#region Result subclass
		/// <summary>
		/// This message sent back as the result of a <see cref="EnablePortRequest"/>.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// After a successful send the reply must echo the requested port, or
			/// IDFieldMismatchException is thrown and no result is returned.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) { if (base.IsSuccess && !Request.PortToEnable.Equals(Response.PortToEnable)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! PortToEnable value was {0}, is now {1}", Request.PortToEnable, Response.PortToEnable)); } }

			///<summary>
			/// The <see cref="EnablePortRequest"/> being sent.
			///</summary>
			public EnablePortRequest Request { get { return (EnablePortRequest)base.Request; } }
			///<summary>
			/// The <see cref="EnablePortResponse"/> returned as a result of the sent request.
			///</summary>
			public EnablePortResponse Response { get { return (EnablePortResponse)base.Response; } }
		}
		#endregion

		#region IEquatable<EnablePortRequest>
		/// <summary>
		/// Compares this <see cref="EnablePortRequest"/> for equality with <paramref name="other"/>.
		/// </summary>
		/// <param name="other"> The <see cref="EnablePortRequest"/> to compare to this instance.</param>
		/// <returns>True if the <paramref name="other"/> is equal to this instance, false otherwise.</returns>
		public Boolean Equals(EnablePortRequest other)
		{
			if (other == null) { return false; }
			// Two requests are equal when their port labels are equal; nothing else is compared.
			return PortToEnable.Equals(other.PortToEnable) && true;
		}
		#endregion

		#region IPackable Methods
		///<summary>
		///Serializes the message part.
		///</summary>
		///<param name="writer">An instance of <see cref="System.IO.BinaryWriter"/> to use to write the object.</param>
		public override void Pack(BinaryWriter writer)
		{
			PortToEnable.Pack(writer);
		}

		///<summary>
		///Deserializes the message part.
		///</summary>
		///<param name="reader">An instance of <see cref="System.IO.BinaryReader"/> to use to read data.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Fills the existing label in place, so the property keeps the same object after
			// unpacking.
			PortToEnable.Unpack(reader);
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
			// The size is just the label's size, which matches what Pack writes.
			length += PortToEnable.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Methods
		/// <summary>
		/// Creates a deep copy of the message part.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public EnablePortRequest Clone()
		{
			var ret = new EnablePortRequest();
			// Cloning the label too means that changing the copy's port leaves the original
			// untouched.
			ret.PortToEnable = PortToEnable.Clone();
			return ret;
		}
		#endregion

		#region ICloneable Members
		Object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	} // public sealed class EnablePortRequest
}
