/*
 * Carries only the Target MAC address echoed back after an IGMP frame-copy set, using the 6-byte
 * layout of the frame-copy request base and message ID 0xD6.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// The response to SetIgmpFrameCopyModeRequest messages.
	/// </summary> 
	public class SetIgmpFrameCopyModeResponse : GetIgmpFrameCopyModeRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetIgmpFrameCopyModeResponse>{
		public SetIgmpFrameCopyModeResponse() : base() {
		}

		ushort IMessagePart.MessageID { get { return 0xD6; } /* 214 */ }


		public bool Equals(SetIgmpFrameCopyModeResponse other) {
			if ((object)other == null) {
				return false;
			}
			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}

		public override int GetByteLength() {
			int length = base.GetByteLength();			
			return length;
		}

		/// <summary>
		/// Copies Target through MacAddress.Clone instead of sharing the reference.
		/// </summary>
		public SetIgmpFrameCopyModeResponse Clone() {
			SetIgmpFrameCopyModeResponse dst = new SetIgmpFrameCopyModeResponse();
			dst.Target = Target.Clone();
			return dst;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Used by the descriptor's response converter to show this reply as a Get request for the
		/// same target.
		/// </summary>
		public GetIgmpFrameCopyModeRequest ToGetRequest() {
			GetIgmpFrameCopyModeRequest dst = new GetIgmpFrameCopyModeRequest();
			dst.Target = Target.Clone();
			return dst;
		}

	}
}
