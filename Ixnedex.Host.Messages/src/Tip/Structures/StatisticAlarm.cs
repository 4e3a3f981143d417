using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

// Warning:  Generated file. Do not modify.

namespace Ixnedex.Host.Messages.Tip.Structures {
	//A structure containing information to provision statistic alarms
	internal class StatisticAlarmInfoBaseDescriptor : ClassifiedStructureDescriptor<StatisticAlarmInfoBase, StatisticAlarmType> {
		/// <summary>
		/// The length field info and the alarm type descriptor passed here tell the base how to
		/// read the length byte and which field selects the sub-structure.
		/// </summary>
		public StatisticAlarmInfoBaseDescriptor() : base("StatisticAlarmInfoBase", "Statistic Alarm Info Base", "A structure containing information to provision statistic alarms", Categories.Alarms, new StatisticAlarmInfoBaseLengthFieldInfo(), new StatisticAlarmInfoBase_AlarmTypeFieldDescriptor()) {
		}
		public override IEnumerable<IFieldDescriptor> GetCommonFields() {
			return new IFieldDescriptor[]{
				new StatisticAlarmInfoBase_AlarmTypeFieldDescriptor(), new StatisticAlarmInfoBase_AlarmInfoLenFieldDescriptor(), 
			};
		}
		/// <summary>
		/// The first entry has no classifier value, so it catches any alarm type not listed; each
		/// other entry binds one StatisticAlarmType value to its structure.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<StatisticAlarmType>> GetSubStructures() {
			return new SubStructureDescriptor<StatisticAlarmType>[]{
				new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoUnknown)), new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoDisabled), StatisticAlarmType.None), new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoThreshold), StatisticAlarmType.Threshold), new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoRange), StatisticAlarmType.Range), new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoTest), StatisticAlarmType.Test), new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoThresholdSigned), StatisticAlarmType.ThresholdSigned), new SubStructureDescriptor<StatisticAlarmType>(typeof(StatisticAlarmInfoZero), StatisticAlarmType.Zero), 
			};
		}
		private class StatisticAlarmInfoBaseLengthFieldInfo : ILengthFieldInfo {
			public IFieldDescriptor Field {
				get {
					return new StatisticAlarmInfoBase_AlarmInfoLenFieldDescriptor();
				}
			}
			/// <summary>
			/// Bytes kept from unpacking that no known field consumed, so they can be written back
			/// unchanged.
			/// </summary>
			public IList<byte> GetUnparsedBytes(object parent) {
				return ((StatisticAlarmInfoBase)parent).GetUnparsedBytes();
			}
			/// <summary>
			/// Zero means the length byte counts only the alarm-specific data that follows, with no
			/// extra bytes added.
			/// </summary>
			public int Add {
				get {
					return 0;
				}
			}
			public LengthFieldOptions Options {
				get { return LengthFieldOptions.None; }
			}
		}
	}
	//Base structure to determine alarm type
	internal class StatisticAlarmInfoBase_AlarmTypeFieldDescriptor : FieldDescriptor<StatisticAlarmType,StatisticAlarmInfoBase> {
		public StatisticAlarmInfoBase_AlarmTypeFieldDescriptor() : base("AlarmType", "Alarm Type", "How to set up the statistic alarm") {
		}
		public override StatisticAlarmType GetValue(StatisticAlarmInfoBase parent) {
			return parent.AlarmType;
		}
		public override void SetValue(StatisticAlarmInfoBase parent, StatisticAlarmType value) {
			parent.AlarmType = value;
		}
	}
	//Base structure to determine alarm type
	internal class StatisticAlarmInfoBase_AlarmInfoLenFieldDescriptor : FieldDescriptor<byte,StatisticAlarmInfoBase> {
		public StatisticAlarmInfoBase_AlarmInfoLenFieldDescriptor() : base("AlarmInfoLen", "Alarm Info Len", "Length of the alarm-specific data to follow") {
		}
		public override byte GetValue(StatisticAlarmInfoBase parent) {
			return parent.AlarmInfoLen;
		}
		/// <summary>
		/// The length is worked out from the contents, so the descriptor exposes it for reading
		/// only.
		/// </summary>
		public override bool CanSetValue {
			get {
				return false;
			}
		}
	}
}
