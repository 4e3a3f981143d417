/*
 * Echoes the AlarmId of a soak-time set back to the sender, reusing the one-byte layout of the
 * soak-time request base and the same message ID, 0x3D, as the request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// The response to SetAlarmSoakTimesRequest messages.
	/// </summary> 
	public class SetAlarmSoakTimesResponse : GetAlarmSoakTimesRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetAlarmSoakTimesResponse>{
		public SetAlarmSoakTimesResponse() : base() {
		}

		ushort IMessagePart.MessageID { get { return 0x3D; } /* 61 */ }


		public bool Equals(SetAlarmSoakTimesResponse other) {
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
		/// Copies only AlarmId, since that is the one field this response carries.
		/// </summary>
		public SetAlarmSoakTimesResponse Clone() {
			SetAlarmSoakTimesResponse dst = new SetAlarmSoakTimesResponse();
			dst.AlarmId = AlarmId;
			return dst;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Builds a GetAlarmSoakTimesRequest for the same alarm, which is the query form of this
		/// reply.
		/// </summary>
		public GetAlarmSoakTimesRequest ToGetRequest() {
			GetAlarmSoakTimesRequest dst = new GetAlarmSoakTimesRequest();
			dst.AlarmId = AlarmId;
			return dst;
		}

	}
}
