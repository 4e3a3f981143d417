/*
 * Represents a statistic alarm whose kind has no specific layout here. It has no fields of its own
 * and keeps every byte after the base data as unparsed bytes. The constructor starts it with the
 * None classifier. This class does not override AlarmType, and CloneSpecific carries over both the
 * current classifier and the unparsed bytes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class StatisticAlarmInfoUnknown
		: StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoUnknown>
	{
		#region Constructors

		public StatisticAlarmInfoUnknown()
			: base()
		{
			base.AlarmType = StatisticAlarmType.None;
		}

		#endregion Constructors

		#region IEquatable<StatisticAlarmInfoUnknown> Members

		public bool Equals(StatisticAlarmInfoUnknown other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		public override bool Equals(StatisticAlarmInfoBase other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			if (!typeof(StatisticAlarmInfoUnknown).IsAssignableFrom(other.GetType())) return false;
			return Equals((StatisticAlarmInfoUnknown)other);
		}
		#endregion IEquatable<StatisticAlarmInfoUnknown> Members

		#region Pack/Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		public StatisticAlarmInfoUnknown CloneSpecific()
		{
			StatisticAlarmInfoUnknown retVal = new StatisticAlarmInfoUnknown();
			// Copies the current classifier instead of relying on the None set by the constructor;
			// the unparsed byte collection object is shared, not rebuilt.
			retVal.AlarmType = AlarmType;
			retVal.unparsedBytes = unparsedBytes;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			return retVal;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Everything from the current position to the end of the stream is kept, because no
			// layout is known for this kind; an empty remainder gives an empty collection.
			unparsedBytes = new ReadOnlyCollection<Byte>(
				reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Pack/Unpack
	}
	
}
