/*
 * Holds the single AlarmId field shared by an alarm soak-time query and the reply to a soak-time
 * set, and converts it to and from one byte on the wire. Pack, Unpack and GetByteLength must agree
 * on that one-byte layout, so a change to one needs the others changed with it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Base class for <see cref="GetAlarmSoakTimesRequest"/> and <see cref="SetAlarmSoakTimesResponse"/>.
	/// </summary> 
	public class GetAlarmSoakTimesRequestBase : PackableNotifyBase, IEquatable<GetAlarmSoakTimesRequestBase> {
		private Alarm alarmId;

		public GetAlarmSoakTimesRequestBase() {
			alarmId =  (Alarm)0;
		}

		public GetAlarmSoakTimesRequestBase(Alarm alarmId )
			: this()
		{
			AlarmId = alarmId;			
		}

		public Alarm AlarmId {
			get { return alarmId; }
			set {
				if (value == AlarmId) { return; }
				alarmId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
			}
		}


		public bool Equals(GetAlarmSoakTimesRequestBase other) {
			if ((object)other == null) { return false; }
			return AlarmId.Equals(other.AlarmId);
		}
		
		public override void Pack(BinaryWriter writer) {
			writer.Write( (byte)AlarmId );
		}

		public override void Unpack(BinaryReader reader) {			
			try {
				// Any byte is accepted and cast to Alarm without a range check; a read past the
				// end of the stream surfaces as a MessageUnpackException naming AlarmId.
				AlarmId = (Alarm)reader.ReadByte();
			} catch ( Exception ) {
				throw new MessageUnpackException( "AlarmId" );
			}
		}

		public virtual int GetByteLength() {
			int length = 0;
			// AlarmId
			length += 1;

			return length;
		}
	}
}
