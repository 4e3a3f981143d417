/*
 * Carries the loop-timing values to write to one OLT EPON port as message 359: a Port label,
 * minimum and maximum propagation delay, ONU delay and a signed up/down delay offset. Send passes
 * it to an OltCommunication together with a new SetEponLoopTimingResponse and wraps the result in
 * SendResult, which checks that the reply names the same port. Pack, Unpack and GetByteLength
 * share one fixed field order and size, and Clone and ToGetResponse copy every field with a cloned
 * Port.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
	public sealed class SetEponLoopTimingRequest : PackableBase, IMessageRequest, IEquatable<SetEponLoopTimingRequest>
	{

		Structures.PortLabel port;
		UInt16 minPropDelay;
		UInt16 maxPropDelay;
		UInt16 onuDelay;
		Int16 oltUpDnDelayOffset;

		public SetEponLoopTimingRequest()
		{
			this.port = new Structures.PortLabel();
			this.minPropDelay = 0;
			this.maxPropDelay = 0;
			this.onuDelay = 0;
			this.oltUpDnDelayOffset = 0;
		}

		/// <summary>
		/// The setter rejects null and the constructor starts Port as a new PortLabel, so Pack,
		/// Unpack, Equals and Clone can dereference it without checks.
		/// </summary>
		public Structures.PortLabel Port {
			get { return this.port; }
			set {
				if (value == null) {
					throw new ArgumentNullException();
				} else {
					this.port = value;
				}
			}
		}
		public UInt16 MinPropDelay {
			get { return this.minPropDelay; }
			set { this.minPropDelay = value; }
		}
		public UInt16 MaxPropDelay {
			get { return this.maxPropDelay; }
			set { this.maxPropDelay = value; }
		}
		public UInt16 OnuDelay {
			get { return this.onuDelay; }
			set { this.onuDelay = value; }
		}
		public Int16 OltUpDnDelayOffset {
			get { return this.oltUpDnDelayOffset; }
			set { this.oltUpDnDelayOffset = value; }
		}

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID { get { return 359; } }

		#endregion

		/// <summary>
		/// The overloads differ only in the timeout, given as a TimeSpan or in milliseconds, or
		/// left out.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetEponLoopTimingResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetEponLoopTimingResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetEponLoopTimingResponse(), timeoutMs));
		}
		/// <summary>
		/// After a successful send, a reply whose Port differs from the request's makes the
		/// constructor throw IDFieldMismatchException; failed sends skip the check. The typed
		/// Request and Response properties cast back to the Set types that Send passed in.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result)
				: base(result) {
					if (IsSuccess && !this.Request.Port.Equals(this.Response.Port)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port)); }
			}
			public new SetEponLoopTimingRequest Request { get { return (SetEponLoopTimingRequest)base.Request; } }
			public new SetEponLoopTimingResponse Response { get { return (SetEponLoopTimingResponse)base.Response; } }
		}



		#region IEquatable<SetEponLoopTimingRequest> Members

		public bool Equals(SetEponLoopTimingRequest other)
		{
			if (other == null) { return false; }
			return this.Port.Equals(other.Port)
				&& this.MinPropDelay.Equals(other.MinPropDelay)
				&& this.MaxPropDelay.Equals(other.MaxPropDelay)
				&& this.OnuDelay.Equals(other.OnuDelay)
				&& this.OltUpDnDelayOffset.Equals(other.OltUpDnDelayOffset);
		}

		#endregion

		#region PackableBase Members

		/// <summary>
		/// Writes Port, then four 2-byte values in BinaryWriter's little-endian order. Unpack must
		/// read in this same order, and GetByteLength must count the same bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
			writer.Write(this.MinPropDelay);
			writer.Write(this.MaxPropDelay);
			writer.Write(this.OnuDelay);
			writer.Write(this.OltUpDnDelayOffset);
		}
		public override void Unpack(BinaryReader reader)
		{
			// Fills the existing Port object in place rather than replacing it.
			this.Port.Unpack(reader);
			this.MinPropDelay = reader.ReadUInt16();
			this.MaxPropDelay = reader.ReadUInt16();
			this.OnuDelay = reader.ReadUInt16();
			this.OltUpDnDelayOffset = reader.ReadInt16();
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Port's own length plus 8 bytes for the four 16-bit fields; for example, a Port that
		/// packs to 4 bytes gives 12.
		/// </summary>
		public int GetByteLength()
		{
			Int32 len = 0;
			len += this.Port.GetByteLength();
			len += 2; // minPropDelay;
			len += 2; // maxPropDelay;
			len += 2; // onuDelay;
			len += 2; // oltUpDnDelayOffset;
			return len;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Port is cloned, so changing the clone's port leaves this request unchanged; the other
		/// fields are value types and are copied directly.
		/// </summary>
		public SetEponLoopTimingRequest Clone()
		{
			SetEponLoopTimingRequest clone = new SetEponLoopTimingRequest();
			clone.Port = this.Port.Clone();
			clone.MinPropDelay = this.MinPropDelay;
			clone.MaxPropDelay = this.MaxPropDelay;
			clone.OnuDelay = this.OnuDelay;
			clone.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region ToGetResponse

		/// <summary>
		/// Builds the matching Get response with the same values and its own copy of Port.
		/// </summary>
		public GetEponLoopTimingResponse ToGetResponse()
		{
			GetEponLoopTimingResponse response = new GetEponLoopTimingResponse();
			response.Port = this.Port.Clone();
			response.MinPropDelay = this.MinPropDelay;
			response.MaxPropDelay = this.MaxPropDelay;
			response.OnuDelay = this.OnuDelay;
			response.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
			return response;
		}

		#endregion
	}
}
