// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public abstract class StatisticAlarmInfoBase : PackableNotifyBase, ICustomType, ICloneable, IEquatable<StatisticAlarmInfoBase>
	{
		protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new List<byte>());

		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		public abstract object Clone();
		protected abstract int GetSpecificByteLength();
		private StatisticAlarmType alarmType;
		public StatisticAlarmInfoBase()
			: base()
		{
			alarmType = StatisticAlarmType.None;
		}

		public virtual StatisticAlarmType AlarmType
		{
			get
			{
				return alarmType;
			}
			set
			{
				if (value == AlarmType)
					return;
				alarmType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"AlarmType"));
			}
		}

		public byte AlarmInfoLen
		{
			get
			{
				int length = unparsedBytes.Count;
				length += GetSpecificByteLength();
				return (byte)length;
			}
		}

		public IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}

		public virtual bool Equals(StatisticAlarmInfoBase other)
		{
			if (other == null)
				return false;
			return AlarmType.Equals(other.AlarmType);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)AlarmType);
			writer.Write(AlarmInfoLen);
		}

		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}

		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try
			{
				AlarmType = (StatisticAlarmType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException(@"AlarmType");
			}
			byte alarmInfoLen = 0;
			try
			{
				alarmInfoLen = (byte)reader.ReadByte();
				reader = Activator.CreateInstance(reader.GetType(), new Object[] { new Utilities.ConstrainedStream(reader.BaseStream, alarmInfoLen) }) as BinaryReader;
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException(@"AlarmInfoLen");
			}
		}
		public static StatisticAlarmInfoBase StaticUnpack(BinaryReader reader)
		{
			StatisticAlarmType statisticAlarmTypeIn = StatisticAlarmType.None;
			try
			{
				statisticAlarmTypeIn = (StatisticAlarmType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException(@"AlarmType");
			}
			byte alarmInfoLen = 0;
			try
			{
				alarmInfoLen = (byte)reader.ReadByte();
				reader = Activator.CreateInstance(reader.GetType(), new Object[] { new Utilities.ConstrainedStream(reader.BaseStream, alarmInfoLen) }) as BinaryReader;
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException(@"AlarmInfoLen");
			}
			if((byte)statisticAlarmTypeIn == 0)
			{
				StatisticAlarmInfoDisabled value = new StatisticAlarmInfoDisabled();
				value.AlarmType = statisticAlarmTypeIn;
				value.UnpackClassifiedFields(reader);
				return value;
			}
			else if (statisticAlarmTypeIn == StatisticAlarmType.Threshold)
			{
				StatisticAlarmInfoThreshold value = new StatisticAlarmInfoThreshold();
				value.AlarmType = statisticAlarmTypeIn;
				value.UnpackClassifiedFields(reader);
				return value;
			}
			else if (statisticAlarmTypeIn == StatisticAlarmType.Range)
			{
				StatisticAlarmInfoRange value = new StatisticAlarmInfoRange();
				value.AlarmType = statisticAlarmTypeIn;
				value.UnpackClassifiedFields(reader);
				return value;
			}
			else if (statisticAlarmTypeIn == StatisticAlarmType.Test)
			{
				StatisticAlarmInfoTest value = new StatisticAlarmInfoTest();
				value.AlarmType = statisticAlarmTypeIn;
				value.UnpackClassifiedFields(reader);
				return value;
			}
			else if (statisticAlarmTypeIn == StatisticAlarmType.ThresholdSigned)
			{
				StatisticAlarmInfoThresholdSigned value = new StatisticAlarmInfoThresholdSigned();
				value.AlarmType = statisticAlarmTypeIn;
				value.UnpackClassifiedFields(reader);
				return value;
			}
			else if (statisticAlarmTypeIn == StatisticAlarmType.Zero)
			{
				StatisticAlarmInfoZero value = new StatisticAlarmInfoZero();
				value.AlarmType = statisticAlarmTypeIn;
				value.UnpackClassifiedFields(reader);
				return value;
			}
			StatisticAlarmInfoUnknown valueUnknown = new StatisticAlarmInfoUnknown();
			valueUnknown.AlarmType = statisticAlarmTypeIn;
			valueUnknown.UnpackClassifiedFields(reader);
			return valueUnknown;
		}
		protected int GetCommonByteLength()
		{
			int byteLength = 0;
			byteLength += unparsedBytes.Count;
			byteLength += 1;
			byteLength += 1;
			return byteLength;
		}

		public int GetByteLength()
		{
			return GetCommonByteLength() + GetSpecificByteLength();
		}
	}
}
