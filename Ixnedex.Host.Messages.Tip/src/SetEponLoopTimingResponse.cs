/*
 * Reply to the Set loop-timing message 359, holding only the Port label it applies to, which
 * SendResult compares with the request's. Pack, Unpack, GetByteLength, Equals and Clone all come
 * down to the Port's own operations. ToGetRequest turns the reply into a Get request for the same
 * port, using a cloned label.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
	public sealed class SetEponLoopTimingResponse : PackableBase, IMessageResponse, IEquatable<SetEponLoopTimingResponse> {

		Structures.PortLabel port;

		public SetEponLoopTimingResponse() {
			this.port = new Structures.PortLabel();
		}

		/// <summary>
		/// Null is rejected, so every member that uses Port can call it directly.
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

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID { get { return 359; } }

		#endregion

		#region IEquatable<SetEponLoopTimingResponse> Members

		public bool Equals(SetEponLoopTimingResponse other) {
			if (other == null) { return false; }
			return this.Port.Equals(other.Port);
		}

		#endregion

		#region PackableBase Members

		public override void Pack(BinaryWriter writer) {
			this.Port.Pack(writer);
		}
		/// <summary>
		/// Fills the existing Port in place; the packed size is just Port.GetByteLength.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			this.Port.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength() {
			Int32 len = 0;
			len += this.Port.GetByteLength();
			return len;
		}

		#endregion

		#region ICloneable Members

		public SetEponLoopTimingResponse Clone() {
			SetEponLoopTimingResponse clone = new SetEponLoopTimingResponse();
			clone.Port = this.Port.Clone();
			return clone;
		}
		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion

		#region ToGetRequest

		public GetEponLoopTimingRequest ToGetRequest() {
			GetEponLoopTimingRequest request = new GetEponLoopTimingRequest();
			request.Port = this.Port.Clone();
			return request;
		}

		#endregion
	}
}
