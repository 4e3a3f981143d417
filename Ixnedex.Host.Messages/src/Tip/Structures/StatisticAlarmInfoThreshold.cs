// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class StatisticAlarmInfoThreshold : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoThreshold>
	{
		private uint risingThreshold;
		private uint fallingThreshold;
		public StatisticAlarmInfoThreshold()
			: base()
		{
			risingThreshold = 0;
			fallingThreshold = 0;
			base.AlarmType = StatisticAlarmType.Threshold;
		}

		public StatisticAlarmInfoThreshold(uint risingThreshold, uint fallingThreshold)
			: this()
		{
			RisingThreshold = risingThreshold;
			FallingThreshold = fallingThreshold;
		}

		public uint RisingThreshold
		{
			get
			{
				return risingThreshold;
			}
			set
			{
				if (value == RisingThreshold)
					return;
				risingThreshold = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"RisingThreshold"));
			}
		}

		public uint FallingThreshold
		{
			get
			{
				return fallingThreshold;
			}
			set
			{
				if (value == FallingThreshold)
					return;
				fallingThreshold = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"FallingThreshold"));
			}
		}

		public override StatisticAlarmType AlarmType
		{
			get
			{
				return base.AlarmType;
			}
			set
			{
				if (value != StatisticAlarmType.Threshold)
					throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Threshold");
			}
		}

		public bool Equals(StatisticAlarmInfoThreshold other)
		{
			if (other == null)
				return false;
			return base.Equals(other)
				 && RisingThreshold.Equals(other.RisingThreshold)
				 && FallingThreshold.Equals(other.FallingThreshold)
				 && true;
		}

		public override bool Equals(StatisticAlarmInfoBase other)
		{
			return other != null &&
				typeof(StatisticAlarmInfoThreshold).IsAssignableFrom(other.GetType()) &&
				Equals((StatisticAlarmInfoThreshold)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(RisingThreshold);
			writer.Write(FallingThreshold);
		}

		public StatisticAlarmInfoThreshold CloneSpecific()
		{
			StatisticAlarmInfoThreshold other = new StatisticAlarmInfoThreshold();
			other.RisingThreshold = RisingThreshold;
			other.FallingThreshold = FallingThreshold;
			return other;
		}

		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;
			byteLength += 4;
			byteLength += 4;
			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				RisingThreshold = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException(@"RisingThreshold");
			}
			try
			{
				FallingThreshold = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException(@"FallingThreshold");
			}
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
