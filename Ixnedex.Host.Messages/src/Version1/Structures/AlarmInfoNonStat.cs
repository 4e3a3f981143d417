/*
 * Defines an alarm record that adds an on/off state and a one-byte count to the fields handled by
 * AlarmInfoBase, and registers both with the framework's descriptor system. Packing writes the
 * base fields first, then the state and the count. UnpackClassifiedFields reads those two fields
 * back in the same order, and GetSpecificByteLength reports their two bytes. The descriptor
 * classes at the end let generic tools read and write the two properties, so edits made through
 * them raise the same PropertyChanged notifications as direct assignment.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class AlarmInfoNonStat : AlarmInfoBase, IEquatable<AlarmInfoNonStat>
    {
        private bool alarmState;
        private byte alarmCount;

        /// <summary>
        /// A new alarm starts off, with a count of zero and the CounterPmShortDuration alarm ID;
        /// the two-argument constructor runs this first, so it keeps that ID.
        /// </summary>
        public AlarmInfoNonStat()
        {
            this.alarmState = false;
            this.alarmCount = 0;
            this.AlarmId = Alarm.CounterPmShortDuration;
        }

        public AlarmInfoNonStat(bool alarmState, byte alarmCount)
            : this()
        {
            this.AlarmState = alarmState;
            this.AlarmCount = alarmCount;
        }

        /// <summary>
        /// Alarm state (on or off)
        /// </summary>
        public bool AlarmState
        {
            get
            {
                return this.alarmState;
            }

            set
            {
                // Returning early on an unchanged value keeps PropertyChanged from firing when
                // nothing changed.
                if (value == AlarmState)
                {
                    return;
                }

                this.alarmState = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AlarmState"));
            }
        }

        /// <summary>
        /// Alarm count
        /// </summary>
        public byte AlarmCount
        {
            get
            {
                return this.alarmCount;
            }

            set
            {
                if (value==AlarmCount)
                {
                    return;
                }

                this.alarmCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AlarmCount"));
            }
        }

        public bool Equals(AlarmInfoNonStat other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Equal only when the base comparison, the state and the count all match; any mismatch
            // falls through to false.
            if (base.Equals(other))
			{
				if (this.AlarmState.Equals(other.AlarmState))
				{
					if (this.AlarmCount.Equals(other.AlarmCount))
                {
                   return true;
				}
			}
            }
            
            return false;
        }

        public override bool Equals(AlarmInfoBase other)
        {
            // Accepts an AlarmInfoBase of this type or one derived from it and then uses the typed
            // comparison; null or any other alarm type gives false.
            return ((object)other != null) && (typeof(AlarmInfoNonStat).IsAssignableFrom(other.GetType())) && Equals((AlarmInfoNonStat)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the bool as one byte and the count as one byte after the base
            // fields, the layout that GetSpecificByteLength and UnpackClassifiedFields rely on.
            base.Pack(writer);
            writer.Write(AlarmState);
            writer.Write(AlarmCount);
        }

        /// <summary>
        /// The clone copies the alarm ID, the state and the count from this instance.
        /// </summary>
        public new AlarmInfoNonStat CloneSpecific()
        {
            // The clone is built through the default constructor, so AlarmId is copied explicitly
            // instead of keeping the default ID.
            AlarmInfoNonStat clone = new AlarmInfoNonStat();
            clone.AlarmId = AlarmId;
            clone.AlarmState = AlarmState;
            clone.AlarmCount = AlarmCount;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for AlarmState plus one for AlarmCount gives 2; this must change together
            // with Pack if a field is added.
            int byteLength = 0;
            byteLength++;
            byteLength++;
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each read is wrapped so that a short stream reports which field failed: a stream
            // that ends after the state byte throws MessageUnpackException naming AlarmCount, with
            // AlarmState already set.
            try
            {
                AlarmState = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AlarmState");
            }
            try
            {
                AlarmCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AlarmCount");
            }
        }

        public override object Clone()
        {
            // Delegates to CloneSpecific, so callers holding the base type get the same copy.
            return this.CloneSpecific();
        }
    }

    internal class AlarmInfoNonStatDescriptor : StructureDescriptor<AlarmInfoNonStat>
    {
        public AlarmInfoNonStatDescriptor()
            : base("AlarmInfoNonStat", "Alarm Info Non Stat", "An alarm not referencing a statistic", Categories.Alarms, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in the same order as their packed bytes: state, then count.
            IFieldDescriptor[] descriptors =
            {
                new AlarmInfoNonStat_AlarmStateFieldDescriptor(),
                new AlarmInfoNonStat_AlarmCountFieldDescriptor(),
            };

            return descriptors;
        }
    }

    internal class AlarmInfoNonStat_AlarmStateFieldDescriptor : FieldDescriptor<bool, AlarmInfoNonStat>
    {
        public AlarmInfoNonStat_AlarmStateFieldDescriptor()
            : base("AlarmState", "Alarm State", "Alarm state (on or off)")
        {
        }

        public override bool GetValue(AlarmInfoNonStat parent)
        {
            return parent.AlarmState;
        }

        public override void SetValue(AlarmInfoNonStat parent, bool value)
        {
            // The value goes through the property, so the unchanged-value check and
            // PropertyChanged still apply.
            parent.AlarmState = value;
        }
    }

    internal class AlarmInfoNonStat_AlarmCountFieldDescriptor : FieldDescriptor<byte, AlarmInfoNonStat>
    {
        public AlarmInfoNonStat_AlarmCountFieldDescriptor()
            : base("AlarmCount", "Alarm Count", "Alarm count")
        {
        }

        public override byte GetValue(AlarmInfoNonStat parent)
        {
            return parent.AlarmCount;
        }

        public override void SetValue(AlarmInfoNonStat parent, byte value)
        {
            parent.AlarmCount = value;
        }
    }
}
