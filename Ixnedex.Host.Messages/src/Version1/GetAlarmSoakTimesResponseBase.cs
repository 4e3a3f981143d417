/*
 * Holds the four fields of an alarm soak-time record, raises PropertyChanged when any of them
 * changes, and converts them to and from a fixed 6-byte little-endian layout. Pack writes AlarmId
 * as one byte, Report as one byte, then SetSoak and ClearSoak as two bytes each. Unpack reads them
 * back in that same order, and GetByteLength returns the matching total, so all three must change
 * together.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Base class for the GetAlarmSoakTimesResponse and SetAlarmSoakTimesRequest messages.
	/// </summary> 
	public class GetAlarmSoakTimesResponseBase : PackableNotifyBase, IEquatable<GetAlarmSoakTimesResponseBase> {
		private Alarm alarmId;
		private bool report;
		private ushort setSoak;
		private ushort clearSoak;

		public GetAlarmSoakTimesResponseBase() {
			alarmId =  (Alarm)0;
			report =  false;
			setSoak =  0;
			clearSoak =  0;
		}

		public GetAlarmSoakTimesResponseBase(Alarm alarmId, bool report, ushort setSoak, ushort clearSoak )
			: this()
		{
			AlarmId = alarmId;
			Report = report;
			SetSoak = setSoak;
			ClearSoak = clearSoak;			
		}

		public Alarm AlarmId {
			get { return alarmId; }
			set {
				// Assigning the current value returns early, so no PropertyChanged event is
				// raised; the other setters follow the same rule.
				if (value == AlarmId) { return; }
				alarmId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
			}
		}

		public bool Report {
			get { return report; }
			set {
				if (value == Report) { return; }
				report = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Report"));
			}
		}

		public ushort SetSoak {
			get { return setSoak; }
			set {
				if (value == SetSoak) { return; }
				setSoak = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SetSoak"));
			}
		}

		public ushort ClearSoak {
			get { return clearSoak; }
			set {
				if (value == ClearSoak) { return; }
				clearSoak = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ClearSoak"));
			}
		}


		public bool Equals(GetAlarmSoakTimesResponseBase other) {
			if ((object)other == null) { return false; }
			// Compares all four fields; a null argument gives false rather than throwing.
			return AlarmId.Equals(other.AlarmId) &&
					Report.Equals(other.Report) &&
					SetSoak.Equals(other.SetSoak) &&
					ClearSoak.Equals(other.ClearSoak);
		}
		
		public override void Pack(BinaryWriter writer) {
			writer.Write( (byte)AlarmId );
			writer.Write( Report );
			writer.Write( SetSoak );
			writer.Write( ClearSoak );
		}

		public override void Unpack(BinaryReader reader) {
			// Each field is read in its own try block so a short stream reports which field was
			// missing. For example, a 4-byte buffer fills AlarmId, Report and SetSoak and then
			// fails at ClearSoak, and the fields already read keep their new values.
			try {
				AlarmId = (Alarm)reader.ReadByte();
			} catch ( Exception ) {
				throw new MessageUnpackException( "AlarmId" );
			}
			try {
				Report = reader.ReadBoolean();
			} catch ( Exception ) {
				throw new MessageUnpackException( "Report" );
			}
			try {
				SetSoak = reader.ReadUInt16();
			} catch ( Exception ) {
				throw new MessageUnpackException( "SetSoak" );
			}
			try {
				ClearSoak = reader.ReadUInt16();
			} catch ( Exception ) {
				throw new MessageUnpackException( "ClearSoak" );
			}
		}

		public virtual int GetByteLength() {
			int length = 0;
			// AlarmId
			length += 1;
			// Report
			length += 1;
			// SetSoak
			length += 2;
			// ClearSoak
			length += 2;

			return length;
		}
	}
}
