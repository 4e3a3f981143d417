/*
 * Describes a statistics alarm: a base alarm record whose alarm ID is fixed to StatisticsAlarm,
 * plus a statistic ID, traffic direction, on/off state and a count. Pack writes the base part and
 * then these four values as one byte each. GetSpecificByteLength reports those 4 bytes, and
 * UnpackClassifiedFields reads them back in the same order. Property setters raise PropertyChanged
 * only when the value changes, and the field descriptors at the end expose the four values by name
 * through those same properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
	/// An alarm referencing a statistic
    /// </summary>
    public class AlarmInfoStat : AlarmInfoBase, IEquatable<AlarmInfoStat>
    {
        #region Backing Fields
		private StatId statId;
		private Direction dir;
		private bool alarmState;
		private byte alarmCount;
        #endregion

        #region Constructors

        /// <summary>
        /// Sets the alarm ID through base.AlarmId, which bypasses the override below; that override
        /// accepts only StatisticsAlarm and stores nothing.
        /// </summary>
        public AlarmInfoStat()
        {
            statId = 0;
            dir = Direction.Upstream;
            alarmState = false;
            alarmCount = 0;

			base.AlarmId = Alarm.StatisticsAlarm;
        }

        /// <summary>
        /// Assigning through the properties means each value that differs from the defaults raises
        /// PropertyChanged during construction.
        /// </summary>
        public AlarmInfoStat(StatId statId, Direction dir, bool alarmState, byte alarmCount)
            : this()
        {
			this.StatId = statId;

            this.Dir = dir;

            this.AlarmState = alarmState;

            this.AlarmCount = alarmCount;
        }
        #endregion

		#region Public Properties

		/// <summary>
		/// Statistic ID
		/// </summary>
		public StatId StatId
        {
            get
            {
                return statId;
            }
			set
			{
				// An unchanged value returns early, so listeners see no event when the same value
				// is assigned again.
				if (value == StatId) return;

				statId = value;

				OnPropertyChanged(new PropertyChangedEventArgs("StatId"));
			}
        }


		/// <summary>
		/// Traffic direction
		/// </summary>
		public Direction Dir
        {
            get
            {
                return dir;
            }
			set
			{
				if (value == Dir) return;

				dir = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
        }


		/// <summary>
		/// Alarm state (on or off)
		/// </summary>
		public bool AlarmState
        {
            get
            {
                return alarmState;
            }
			set
			{
				if (value == AlarmState) return;

				alarmState = value;

				OnPropertyChanged(new PropertyChangedEventArgs("AlarmState"));
			}
        }


		/// <summary>
		/// Alarm count
		/// </summary>
		public byte AlarmCount
        {
            get
            {
                return alarmCount;
            }
			set
			{
				if (value == AlarmCount) return;

				alarmCount = value;

				OnPropertyChanged(new PropertyChangedEventArgs("AlarmCount"));
			}
        }


		/// <summary>
		/// This must be the correct value for the subtype to be valid; cannot be changed.
		/// </summary>
		public override Alarm AlarmId
		{
			get { return base.AlarmId; }
			// Setting StatisticsAlarm is accepted but stores nothing, since the base already holds
			// it. Any other value throws, which keeps this subtype and its alarm ID in step.
			set
			{
				if (value != Alarm.StatisticsAlarm) throw new MessageFrameworkOperationException("Classifier value cannot be changed from StatisticsAlarm");
			}
		}
        #endregion

        #region IEquatable implementation

        public bool Equals(AlarmInfoStat other)
        {
            if (other == null) return false;

            // Base fields are compared first, then the four statistic fields.
            if (!base.Equals(other)) return false;
            if (!this.StatId.Equals(other.StatId)) return false;
            if (!this.Dir.Equals(other.Dir)) return false;
            if (!this.AlarmState.Equals(other.AlarmState)) return false;
            if (!this.AlarmCount.Equals(other.AlarmCount)) return false;

            return true;
        }

        public override bool Equals(AlarmInfoBase other)
        {
            // Accepts any AlarmInfoBase, but returns true only when its runtime type is
            // AlarmInfoStat or derives from it and all fields match. Any other alarm subtype
            // compares unequal.
            return other != null && typeof(AlarmInfoStat).IsAssignableFrom(other.GetType()) && Equals((AlarmInfoStat)other);
        }

        #endregion
		#region Pack Implementation

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Each enum value is cast to a single byte. BinaryWriter writes the bool as one byte,
			// 1 for on and 0 for off. For example, StatId 3 with the alarm on and count 7 gives
			// byte 03, then the Dir byte, then 01 and 07.
			writer.Write((byte)this.StatId);

			writer.Write((byte)this.Dir);

			writer.Write(this.AlarmState);

			writer.Write(this.AlarmCount);
		}

		#endregion

		#region Protected Overrides

		/// <summary>
		/// Copies the four statistic fields into a new instance; the alarm ID comes from the
		/// constructor rather than being copied.
		/// </summary>
		public AlarmInfoStat CloneSpecific()
		{
			AlarmInfoStat result = new AlarmInfoStat();

			result.StatId = this.StatId;

			result.Dir = this.Dir;

			result.AlarmState = this.AlarmState;

			result.AlarmCount = this.AlarmCount;

			return result;
		}

		/// <summary>
		/// One byte each for StatId, Dir, AlarmState and AlarmCount, 4 in total; this must match
		/// what Pack writes after the base part.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int size = 0;

			size ++;
			size ++;
			size ++;
			size ++;
			return size;
		}

		/// <summary>
		/// Reads the fields in the order Pack writes them, and wraps each read so a failure reports
		/// the field's name through MessageUnpackException. The enum casts accept any byte,
		/// including values that name no defined member.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
            try
            {
                this.StatId = (StatId)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StatId");
            }

            try
            {
                this.Dir = (Direction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dir");
            }

            try
            {
                this.AlarmState = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AlarmState");
            }

            try
            {
                this.AlarmCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AlarmCount");
            }
		}

		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
    }
	class AlarmInfoStatDescriptor : StructureDescriptor<AlarmInfoStat>
	{
		public AlarmInfoStatDescriptor() :
			base( "AlarmInfoStat", "Alarm Info Stat", "An alarm referencing a statistic", Categories.Alarms, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Lists the four fields in the same order in which they are packed.
			return new IFieldDescriptor[] { new AlarmInfoStat_StatIdFieldDescriptor(), new AlarmInfoStat_DirFieldDescriptor(), new AlarmInfoStat_AlarmStateFieldDescriptor(), new AlarmInfoStat_AlarmCountFieldDescriptor() };
		}

	}

	class AlarmInfoStat_StatIdFieldDescriptor : FieldDescriptor<StatId, AlarmInfoStat>
	{
		public AlarmInfoStat_StatIdFieldDescriptor()
			: base( "StatId", "Stat ID" , "Statistic ID")
		{
		}

		public override StatId GetValue(AlarmInfoStat parent)
		{
			return parent.StatId;
		}

		/// <summary>
		/// Setting through the property keeps the change notification.
		/// </summary>
		public override void SetValue(AlarmInfoStat parent,StatId value)
		{
			parent.StatId = value;
		}

	}
	class AlarmInfoStat_DirFieldDescriptor : FieldDescriptor<Direction, AlarmInfoStat>
	{
		public AlarmInfoStat_DirFieldDescriptor()
			: base( "Dir", "Dir" , "Traffic direction")
		{
		}

		public override Direction GetValue(AlarmInfoStat parent)
		{
			return parent.Dir;
		}

		public override void SetValue(AlarmInfoStat parent,Direction value)
		{
			parent.Dir = value;
		}

	}
	class AlarmInfoStat_AlarmStateFieldDescriptor : FieldDescriptor<bool, AlarmInfoStat>
	{
		public AlarmInfoStat_AlarmStateFieldDescriptor()
			: base( "AlarmState", "Alarm State" , "Alarm state (on or off)")
		{
		}

		public override bool GetValue(AlarmInfoStat parent)
		{
			return parent.AlarmState;
		}

		public override void SetValue(AlarmInfoStat parent,bool value)
		{
			parent.AlarmState = value;
		}

	}
	class AlarmInfoStat_AlarmCountFieldDescriptor : FieldDescriptor<byte, AlarmInfoStat>
	{
		public AlarmInfoStat_AlarmCountFieldDescriptor()
			: base( "AlarmCount", "Alarm Count" , "Alarm count")
		{
		}

		public override byte GetValue(AlarmInfoStat parent)
		{
			return parent.AlarmCount;
		}

		public override void SetValue(AlarmInfoStat parent,byte value)
		{
			parent.AlarmCount = value;
		}

	}

}
