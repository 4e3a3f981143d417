/*
 * Holds the signed-threshold variant of statistic alarm info: a rising and a falling threshold as
 * 32-bit signed integers, with AlarmType fixed to ThresholdSigned. Pack writes the base fields and
 * then the two thresholds, and GetSpecificByteLength counts their 8 bytes. UnpackClassifiedFields
 * reads them in the same order and keeps the rest of the underlying stream as unparsed bytes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class StatisticAlarmInfoThresholdSigned: StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoThresholdSigned>
	{
		private int risingThreshold;
		private int fallingThreshold;

		public StatisticAlarmInfoThresholdSigned()
		{
			this.risingThreshold		= 0;
			this.fallingThreshold		= 0;
			// Set through base, since the overriding AlarmType setter rejects other values and
			// stores nothing.
			base.AlarmType		= StatisticAlarmType.ThresholdSigned;
		}

        /// <summary>
        /// No ordering between the two thresholds is checked here; a rising value below the falling
        /// value is stored as given.
        /// </summary>
        public StatisticAlarmInfoThresholdSigned(int risingThreshold, int fallingThreshold) : this()
		{
            RisingThreshold = risingThreshold;
            FallingThreshold = fallingThreshold;
		}

		public int RisingThreshold
		{
			get { return risingThreshold; }
			set
			{
				if (value == this.RisingThreshold) return;

				risingThreshold = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("RisingThreshold"));
			}
		}

		public int FallingThreshold
        {
			get { return fallingThreshold; }
			set
			{
				if (value == this.FallingThreshold) return;

				fallingThreshold = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("FallingThreshold"));
			}
		}

        public override StatisticAlarmType AlarmType		
        {
            get { return base.AlarmType; }
            set { if (value != StatisticAlarmType.ThresholdSigned) throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from ThresholdSigned"); }
        }

		public bool Equals(StatisticAlarmInfoThresholdSigned other)
		{
			if (other == null) return false;

			if (base.Equals(other))
				if (this.RisingThreshold.Equals(other.RisingThreshold))
					if (this.FallingThreshold.Equals(other.FallingThreshold))
						return true;

			return false;
		}

		public override bool Equals(StatisticAlarmInfoBase other)
		{
			return (other != null) && typeof(StatisticAlarmInfoThresholdSigned).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmInfoThresholdSigned)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// BinaryWriter writes each int as four little-endian bytes in two's complement. A
			// RisingThreshold of -1 becomes FF FF FF FF, and 100 becomes 64 00 00 00.
			writer.Write(this.RisingThreshold);
			writer.Write(this.FallingThreshold);
		}

		public StatisticAlarmInfoThresholdSigned CloneSpecific()
		{
			var result = new StatisticAlarmInfoThresholdSigned();

			result.RisingThreshold = this.RisingThreshold;
			result.FallingThreshold = this.FallingThreshold;

			return result;
		}

		protected override int GetSpecificByteLength()
		{
			int result = 0;

			// Four bytes per threshold, matching the two Int32 writes in Pack, for 8 in all.
			result += 4;
			result += 4;

			return result;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// If fewer than four bytes remain, ReadInt32 fails and the error names
			// RisingThreshold. The rising value is already set before FallingThreshold is read.
			try { this.RisingThreshold = reader.ReadInt32(); }
			catch (Exception) { throw new MessageUnpackException("RisingThreshold"); }

			try { this.FallingThreshold = reader.ReadInt32(); }
			catch (Exception) { throw new MessageUnpackException("FallingThreshold"); }

			// Consumes everything up to the end of the underlying stream, so the stream must
			// report its Length.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}

	}

}
