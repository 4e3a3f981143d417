/*
 * Reads and writes one alarm record: a 4-byte header (alarm ID byte, state bool, count byte,
 * length byte) followed by a body whose size the length byte gives. StaticUnpack reads the header,
 * then picks the concrete subclass from the alarm ID and lets it read the body through a reader
 * bounded by that length. AlarmInfoNonStat keeps its body as raw unparsed bytes and writes them
 * back unchanged, so the record round-trips. Property setters raise PropertyChanged only when a
 * value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region AlarmInfoBase

  /// <summary>
  /// Subclasses size their body with GetSpecificByteLength and read it with UnpackClassifiedFields,
  /// which receives the reader bounded by the length byte.
  /// </summary>
  public abstract class AlarmInfoBase
        : PackableNotifyBase, ICustomType, IEquatable<AlarmInfoBase>
	{
        #region Fields
        private Alarm alarmId;
        private bool alarmState;
        private byte alarmCount;
        #endregion Fields

        public AlarmInfoBase()
		{
        // Setters skip equal values, so later assignments of these same defaults raise no
        // PropertyChanged.
        alarmId = (Alarm)0;
        alarmState = false;
        alarmCount = 0;
		}

        public virtual Alarm AlarmId
        {
            get { return alarmId; }
            set
            {
                if (value == AlarmId) return;
                alarmId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AlarmId"));
            }
        }
		
        public bool AlarmState
        {
            get { return alarmState; }
            set
            {
                if (value == AlarmState) return;
                alarmState = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AlarmState"));
            }
        }
		
        public byte AlarmCount
        {
            get { return alarmCount; }
            set
            {
                if (value == AlarmCount) return;
                alarmCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AlarmCount"));
            }
        }

        
		#region Computed Length Properties
        /// <summary>
        /// This value is computed, not stored: the unparsed byte count plus the subclass body
        /// length, cast to byte, so totals above 255 wrap. For example, a non-statistics alarm
        /// holding 3 unparsed bytes reports 3.
        /// </summary>
        public byte AlarmInfoLen
		{
			get
			{
                int computedValue = unparsedBytes.Count;
                computedValue += GetSpecificByteLength();
                return ((byte)computedValue);
			}
		}
		#endregion
		protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
		public IList<byte> GetUnparsedBytes() { return unparsedBytes; }
		
		
		/// <summary>
		/// Only the three header fields are compared here, not the unparsed bytes; AlarmInfoNonStat
		/// overrides this to also require its own type.
		/// </summary>
		public virtual bool Equals(AlarmInfoBase other)
		{
			if (other == null) return false;
            if (!AlarmId.Equals(other.AlarmId)) return false;
            if (!AlarmState.Equals(other.AlarmState)) return false;
            if (!AlarmCount.Equals(other.AlarmCount)) return false;
			return true;
		}

		
		
		/// <summary>
		/// The header is written in the same order that UnpackCommonFields and StaticUnpack read
		/// it; subclasses append their body after calling this.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
            writer.Write((byte)AlarmId);
            writer.Write(AlarmState);
            writer.Write(AlarmCount);
            writer.Write(AlarmInfoLen);
		}
		public override void Unpack(System.IO.BinaryReader reader)
        {
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}
		protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
		/// <summary>
		/// The reader is passed by ref so that, once the length byte is read, Unpack hands the
		/// replacement reader rather than the original to UnpackClassifiedFields. Each read is
		/// wrapped so any failure surfaces as MessageUnpackException naming the field.
		/// </summary>
		protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try {
            			AlarmId = (Alarm)reader.ReadByte();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmId");
			}
            try {
            			AlarmState = reader.ReadBoolean();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmState");
			}
            try {
            			AlarmCount = reader.ReadByte();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmCount");
			}
			byte alarmInfoLen = 0;
            try {
            			alarmInfoLen = reader.ReadByte();
            // A reader of the same runtime type is built over a ConstrainedStream bounded by
            // alarmInfoLen, so the reader type must have a constructor taking a Stream. A failure
            // here is also reported as an AlarmInfoLen error.
            reader = (BinaryReader) Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, alarmInfoLen));
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmInfoLen");
			}
		}
		
		/// <summary>
		/// The header is read into locals first because the alarm ID decides which class to create:
		/// StatisticsAlarm yields AlarmInfoStat, and any other value yields AlarmInfoNonStat.
		/// </summary>
		public static AlarmInfoBase StaticUnpack(System.IO.BinaryReader reader)
		{
			Alarm alarmId = 0;
            try {
            			alarmId = (Alarm)reader.ReadByte();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmId");
			}
			bool alarmState = false;
            try {
            			alarmState = reader.ReadBoolean();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmState");
			}
			byte alarmCount = 0;
            try {
            			alarmCount = reader.ReadByte();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmCount");
			}
			byte alarmInfoLen = 0;
            try {
            			alarmInfoLen = reader.ReadByte();
            reader = (BinaryReader) Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, alarmInfoLen));
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"AlarmInfoLen");
			}
        	if (alarmId == Alarm.StatisticsAlarm)
        	{
        		AlarmInfoStat newObj0 = new AlarmInfoStat();
        		newObj0.AlarmId = alarmId;
        		newObj0.AlarmState = alarmState;
        		newObj0.AlarmCount = alarmCount;
				newObj0.UnpackClassifiedFields(reader);
				return newObj0;
        	}
        	else
        	{
        		AlarmInfoNonStat newObj0 = new AlarmInfoNonStat();
        		newObj0.AlarmId = alarmId;
        		newObj0.AlarmState = alarmState;
        		newObj0.AlarmCount = alarmCount;
				newObj0.UnpackClassifiedFields(reader);
				return newObj0;
        	}
		}

        /// <summary>
        /// The four 1-byte header fields plus the unparsed bytes make up this length; for example,
        /// 3 unparsed bytes give 7.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int size = 0;
            size += unparsedBytes.Count;
            size += 1;
            size += 1;
            size += 1;
            size += 1;
            return size;
        }

        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        public abstract object Clone();
        protected abstract int GetSpecificByteLength();
	}
	#endregion
	#region AlarmInfoNonStat

  public class AlarmInfoNonStat
        : AlarmInfoBase, IEquatable<AlarmInfoNonStat>
	{
        public AlarmInfoNonStat()
		{
            // The base constructor already set AlarmId to 0, so this setter returns early and
            // raises no event.
            base.AlarmId = 0;
		}

        public AlarmInfoNonStat(bool alarmState, byte alarmCount) : this()
		{
			AlarmState = alarmState;
			AlarmCount = alarmCount;
		}
		
		public bool Equals(AlarmInfoNonStat other)
		{
			if (other == null) return false;
			
			if (!base.Equals(other)) return false;
			return true;
		}

		
		public override bool Equals(AlarmInfoBase other)
        {
            return Equals(other as AlarmInfoNonStat);
        }
		
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
		  base.Pack(writer);
		  // The raw body bytes are written back after the header, so a body this class does not
		  // parse survives an unpack and pack cycle unchanged.
		  foreach (byte b in unparsedBytes) writer.Write(b);
		}

		/// <summary>
		/// The copy carries AlarmId and the unparsed bytes along with the other fields.
		/// </summary>
		public AlarmInfoNonStat CloneSpecific()
		{
			AlarmInfoNonStat newObj = new AlarmInfoNonStat();
            newObj.AlarmId = AlarmId;
            // The same read-only collection is shared instead of copying the bytes.
            newObj.unparsedBytes = unparsedBytes;
            newObj.AlarmState = AlarmState;
            newObj.AlarmCount = AlarmCount;
			return newObj;
		}

        /// <summary>
        /// This class parses no body fields; its body length is counted through unparsedBytes in
        /// GetCommonByteLength instead.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int size = 0;
            return size;
        }
		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
            // All remaining bytes in the reader's stream are taken, which after StaticUnpack or
            // Unpack is the stream bounded by the length byte.
            unparsedBytes =
            new ReadOnlyCollection<byte>(
                reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}
        public override object Clone()
        {
            return CloneSpecific();
        }
	}
	#endregion
}
