using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Configures the hooks to the EPON MAC inside of the OLT.
	/// </summary>
	public sealed class SetOltEponStrobesParametersRequest : PackableBase, IMessageRequest, IEquatable<SetOltEponStrobesParametersRequest>
	{
		private PortLabel port;
		private OltStrobeSingle agc;
		private OltStrobeSingle cdr;
		private OltStrobeSingle firstReceive;
		private OltStrobeSingle secondReceive;

		private UInt24 rangingPeriod;
		private UInt24 rangingOffset;
		private OltStrobePolarity rangingPolarity;

		private UInt24 unassignedGrantOffset;
		private OltStrobePolarity unassignedGrantPolarity;

	/// <summary>
	/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/> class.
	/// </summary>
		public SetOltEponStrobesParametersRequest()
		{
			// Every reference field starts non-null and the setters refuse null, so Pack, Unpack,
			// Equals and Clone can dereference them without checks.
			port = new PortLabel();
			agc = new OltStrobeSingle();
			cdr = new OltStrobeSingle();
			firstReceive = new OltStrobeSingle();
			secondReceive = new OltStrobeSingle();

			rangingPeriod = new UInt24();
			rangingOffset = new UInt24();
			// Both repeating strobes default to active high until a caller sets them.
			rangingPolarity = OltStrobePolarity.ActiveHigh;

			unassignedGrantOffset = new UInt24();
			unassignedGrantPolarity = OltStrobePolarity.ActiveHigh;
		}

		/// <summary>
		/// Gets or sets the port label of the port to use.
		/// </summary>
		/// <value>The port label of the port to use.</value>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				// Null is refused so the field is never left null for packing or comparison.
				if (value == null)
					throw new ArgumentNullException();
				port = value;
			}
		}

		/// <summary>
		/// Gets or sets the single pulse parameters for the AGC.
		/// </summary>
		/// <value>The single pulse parameters for the AGC.</value>
		public OltStrobeSingle Agc
		{
			get { return agc; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				agc = value;
			}
		}

		/// <summary>
		/// Gets or sets the single pulse parameters for the CDR.
		/// </summary>
		/// <value>The single pulse parameters for the CDR.</value>
		public OltStrobeSingle Cdr
		{
			get { return cdr; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				cdr = value;
			}
		}

		/// <summary>
		/// Gets or sets the single pulse parameters for the first receive.
		/// </summary>
		/// <value>The single pulse parameters for the first receive.</value>
		public OltStrobeSingle FirstReceive
		{
			get { return firstReceive; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				firstReceive = value;
			}
		}

		/// <summary>
		/// Gets or sets the single pulse parameters for the second receive
		/// </summary>
		/// <value>The single pulse parameters for the second receive</value>
		public OltStrobeSingle SecondReceive
		{
			get { return secondReceive; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				secondReceive = value;
			}
		}

		/// <summary>
		/// Gets or sets the repeating pulse's period for the ranging strobe.
		/// </summary>
		/// <value>The repeating pulse's period for the ranging strobe.</value>
		public UInt24 RangingPeriod
		{
			get { return rangingPeriod; }
			// These are plain setters with no range check; any UInt24 value is accepted and packed
			// as given.
			set { rangingPeriod = value; }
		}

		/// <summary>
		/// Gets or sets the repeating pulse's offset for the ranging strobe.
		/// </summary>
		/// <value>The repeating pulse's offset for the ranging strobe.</value>
		public UInt24 RangingOffset
		{
			get { return rangingOffset; }
			set { rangingOffset = value; }
		}

		/// <summary>
		/// Gets or sets the repeating pulse's polarity for the ranging strobe.
		/// </summary>
		/// <value>The repeating pulse's polarity for the ranging strobe.</value>
		public OltStrobePolarity RangingPolarity
		{
			get { return rangingPolarity; }
			set { rangingPolarity = value; }
		}

		/// <summary>
		/// Gets or sets the repeating pulse's offset for the unassigned grant strobe.
		/// </summary>
		/// <value>The repeating pulse's offset for the unassigned grant strobe.</value>
		public UInt24 UnassignedGrantOffset
		{
			get { return unassignedGrantOffset; }
			set { unassignedGrantOffset = value; }
		}

		/// <summary>
		/// Gets or sets the repeating pulse's polarity for the unassigned grant strobe.
		/// </summary>
		/// <value>The repeating pulse's polarity for the unassigned grant strobe.</value>
		public OltStrobePolarity UnassignedGrantPolarity
		{
			get { return unassignedGrantPolarity; }
			set { unassignedGrantPolarity = value; }
		}
		/// <summary>
		/// The request and its response share message ID 362, which is how the pair is tied
		/// together on the wire.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 362; } }

		/// <summary>
		/// The return value from Send.  Allows strong typing of the messages in the request/respons pair.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The port check only runs when the exchange succeeded, because a failed send may
				// carry no usable response. A mismatch throws from the constructor, so Send raises
				// the exception instead of returning a result.
				if(this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
			}

			/// <summary>
			/// The Request that was sent.
			/// </summary>
			public new SetOltEponStrobesParametersRequest Request { get { return (SetOltEponStrobesParametersRequest)base.Request; } }
			/// <summary>
			/// The Response that was received.
			/// </summary>
			public new SetOltEponStrobesParametersResponse Response { get { return (SetOltEponStrobesParametersResponse)base.Response; } }
		}

		/// <summary>
		/// Sends the message to the device.
		/// </summary>
		/// <param name="olt">The device to send to.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response object is passed in for the device reply to be unpacked into, and
			// the result is wrapped so the port check in SendResult runs before the caller sees
			// it.
			return new SendResult(olt.Send(this, new SetOltEponStrobesParametersResponse()));
		}

		/// <summary>
		/// Sends the message to the device, using the specified timeout.
		/// </summary>
		/// <param name="olt">The device to send to.</param>
		/// <param name="timeout">The timeout.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltEponStrobesParametersResponse(), timeout));
		}

		/// <summary>
		/// Sends the message to the device, using the specified timeout in milliseconds.
		/// </summary>
		/// <param name="olt">The device to send to.</param>
		/// <param name="timeoutMs">The timeout, in milliseconds.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltEponStrobesParametersResponse(), timeoutMs));
		}

	#region IEquatable<SetOltEponStrobesParametersRequest> Members

		/// <summary>
		/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/>.
		/// </summary>
		/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/>.</param>
		/// <returns>True if the specified <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/> is equal to the current
		/// <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest"/>; otherwise, false.</returns>
		public bool Equals(SetOltEponStrobesParametersRequest other)
		{
			if(ReferenceEquals(other, null))
				return false;

			// Every field takes part in equality, in the same order as the wire layout. The
			// comparison stops at the first field that differs.
			return this.Port.Equals(other.Port)
				&& this.Agc.Equals(other.Agc)
				&& this.Cdr.Equals(other.Cdr)
				&& this.FirstReceive.Equals(other.FirstReceive)
				&& this.SecondReceive.Equals(other.SecondReceive)
				&& this.RangingPeriod.Equals(other.RangingPeriod)
				&& this.RangingOffset.Equals(other.RangingOffset)
				&& this.RangingPolarity.Equals(other.RangingPolarity)
				&& this.UnassignedGrantOffset.Equals(other.UnassignedGrantOffset)
				&& this.UnassignedGrantPolarity.Equals(other.UnassignedGrantPolarity);
		}

	#endregion

		/// <summary>
		/// Packs the fields in this instance to be ready to transfer.
		/// </summary>
		/// <param name="writer">The writer to stream the output to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Fields are written in a fixed order that Unpack reads back and GetByteLength counts;
			// change all three together or the device and host will misread each other's bytes.
			Port.Pack(writer);
			Agc.Pack(writer);
			Cdr.Pack(writer);
			FirstReceive.Pack(writer);
			SecondReceive.Pack(writer);
            RangingPeriod.Pack(writer);
            RangingOffset.Pack(writer);
			// Polarity is written as one byte, so its enum values must fit in 0 to 255.
			writer.Write((byte)RangingPolarity);
            UnassignedGrantOffset.Pack(writer);
			writer.Write((byte)UnassignedGrantPolarity);
		}

		/// <summary>
		/// Converts the packed stream into usable form.  
		/// <see cref="Ixnedex.Host.MessageFramework.PackableBase.Pack"/> should have been called before calling this to pack the values into stream form.
		/// This method initializes this instance.
		/// </summary>
		/// <param name="reader">The reader to pull the input from.</param>
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
			Agc.Unpack(reader);
			Cdr.Unpack(reader);
			FirstReceive.Unpack(reader);
			SecondReceive.Unpack(reader);

            // Unpack is called on the backing fields rather than the properties, so that if UInt24
            // is a value type the read values land in this instance instead of in a temporary copy
            // returned by a getter.
            rangingPeriod.Unpack(reader);
            rangingOffset.Unpack(reader);
			// The byte read is cast straight to the enum, so a value outside the defined
			// polarities is kept as read rather than rejected here.
			RangingPolarity = (OltStrobePolarity)reader.ReadByte();
            
            unassignedGrantOffset.Unpack(reader);
			UnassignedGrantPolarity = (OltStrobePolarity)reader.ReadByte();
		}

		/// <summary>
		/// Gets the number of bytes required when this is converted to stream form or converted from stream form by is Pack or Unpack instance methods.
		/// </summary>
		/// <returns>The number of bytes when this instance is converted to or from a stream form.</returns>
		public int GetByteLength()
		{
			int answer = 0;
			answer += Port.GetByteLength();
			answer += Agc.GetByteLength();
			answer += Cdr.GetByteLength();
			answer += FirstReceive.GetByteLength();
			answer += SecondReceive.GetByteLength();
			// The fixed tail after the five strobe structures is ranging period (3), ranging
			// offset (3), ranging polarity (1), unassigned grant offset (3) and unassigned grant
			// polarity (1), which is 11 bytes. These must stay in step with the UInt24 width and
			// the single-byte polarity writes in Pack.
			answer += 3;
			answer += 3;
			answer += 1;
			answer += 3;
			answer += 1;
			return answer;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public SetOltEponStrobesParametersRequest Clone()
		{
			// Each field is cloned instead of shared, so editing the copy's structures never
			// changes this instance.
			SetOltEponStrobesParametersRequest answer = new SetOltEponStrobesParametersRequest();
			answer.Port = this.Port.Clone();
			answer.Agc = this.Agc.Clone();
			answer.Cdr = this.Cdr.Clone();
			answer.FirstReceive = this.FirstReceive.Clone();
			answer.SecondReceive = this.SecondReceive.Clone();
			answer.RangingPeriod = this.RangingPeriod.Clone();
			answer.RangingOffset = this.RangingOffset.Clone();
			answer.RangingPolarity = this.RangingPolarity;
			answer.UnassignedGrantOffset = this.UnassignedGrantOffset.Clone();
			answer.UnassignedGrantPolarity = this.UnassignedGrantPolarity;
			return answer;
		}

		/// <summary>
		/// Clones this instance.  See <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersRequest.Clone"/> for details.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Creates a new <see cref="Ixnedex.Host.Messages.Tip.GetOltEponStrobesParametersResponse"/>, based on this instance, but suitable to pass in
		/// as the expected response for a Send method.
		/// </summary>
        /// <returns>A new <see cref="Ixnedex.Host.Messages.Tip.GetOltEponStrobesParametersResponse"/> whose
		/// <see cref="Port"/> field is the same as this instance Port field.</returns>
        public GetOltEponStrobesParametersResponse ToGetResponse()
		{
			// This builds the reply a matching get request would be expected to return, carrying
			// every setting deep-copied so the two objects stay independent.
			GetOltEponStrobesParametersResponse answer = new GetOltEponStrobesParametersResponse();
			answer.Port = this.Port.Clone();
			answer.Agc = this.Agc.Clone();
			answer.Cdr = this.Cdr.Clone();
			answer.FirstReceive = this.FirstReceive.Clone();
			answer.SecondReceive = this.SecondReceive.Clone();
			answer.RangingPeriod = this.RangingPeriod.Clone();
			answer.RangingOffset = this.RangingOffset.Clone();
			answer.RangingPolarity = this.RangingPolarity;
			answer.UnassignedGrantOffset = this.UnassignedGrantOffset.Clone();
            answer.UnassignedGrantPolarity = this.UnassignedGrantPolarity;
            return answer;
		}
	}
}
