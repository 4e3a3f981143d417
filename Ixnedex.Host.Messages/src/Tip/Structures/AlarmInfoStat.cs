/*
 * Represents an alarm tied to a statistic: the shared alarm fields of AlarmInfoBase plus a StatId,
 * with the alarm ID fixed at StatisticsAlarm. Unpacking the classified part reads the StatId and
 * keeps any remaining bytes in the stream as unparsedBytes. Pack writes those bytes after the
 * StatId, so a trailing part that was read in is written back out. Equality needs matching base
 * fields, a matching StatId and a runtime type of AlarmInfoStat or a subclass.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class AlarmInfoStat : AlarmInfoBase, IEquatable<AlarmInfoStat>
    {
        private StatId statId;

        public AlarmInfoStat()
            : base()
        {
            this.statId = new StatId();
            // Sets the ID through the base property, because this class's override accepts only
            // StatisticsAlarm and then stores nothing.
            base.AlarmId = Alarm.StatisticsAlarm;
        }

        public AlarmInfoStat(Boolean alarmState, byte alarmCount, StatId statId) : this()
        {
            this.AlarmState = alarmState;
            this.AlarmCount = alarmCount;
            this.StatId = statId;
        }

        public StatId StatId
        {
            get
            {
                return this.statId;
            }
            set
            {
                if (object.ReferenceEquals(value, this.StatId)) return;
                // Assigning the same instance does nothing. Null is rejected, so Pack, Equals and
                // Clone can use StatId without a null check.
                if (value == null) throw new ArgumentNullException();
                this.statId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StatId"));
            }
        }

        public override Alarm AlarmId
        {
            get
            {
                return base.AlarmId;
            }
            set
            {
                // Assigning StatisticsAlarm is accepted but has no effect; any other value throws.
                if (value != Alarm.StatisticsAlarm)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StatisticsAlarm");
            }
        }

        public Boolean Equals(AlarmInfoStat other)
        {
            if (other == null) return false;
            return base.Equals(other) && this.StatId.Equals(other.StatId);

        }

        public override Boolean Equals(AlarmInfoBase other)
        {
            // Lets a comparison made through the base type reach the typed Equals only when the
            // other object is an AlarmInfoStat or derives from it.
            return other != null && typeof(AlarmInfoStat).IsAssignableFrom(other.GetType()) && Equals((AlarmInfoStat)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            this.StatId.Pack(writer);
            // Trailing bytes kept from the last unpack are written after the StatId; when nothing
            // was unpacked, nothing extra is written.
            if (this.unparsedBytes != null)
                foreach (Byte b in this.unparsedBytes) writer.Write(b);
        }

        public AlarmInfoStat CloneSpecific()
        {
            var clone = new AlarmInfoStat();
            clone.AlarmState = this.AlarmState;
            clone.AlarmCount = this.AlarmCount;

            clone.StatId = this.StatId.Clone();
            // StatId is cloned, but the read-only byte collection is shared by reference rather
            // than copied.
            clone.unparsedBytes = this.unparsedBytes;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += this.StatId.GetByteLength();

            return length;
        }
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                this.StatId.Unpack(reader);
            }
            catch (MessageUnpackException unpackEx)
            {
                // Rethrows under the name StatId while keeping the inner failure path. Exceptions
                // other than MessageUnpackException pass through unchanged.
                throw new MessageUnpackException("StatId", unpackEx.FailurePath);
            }

            // Keeps every byte from after the StatId to the end of the stream; for example, a
            // 3-byte tail gives a 3-element collection, and no tail gives an empty one.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<Byte>(reader.ReadBytes((System.Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// The object-returning override sends callers of the base Clone to CloneSpecific.
        /// </summary>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
