/*
 * Represents statistic alarm provisioning of the Range kind, which carries an upper and a lower
 * UInt32 boundary after the data packed by StatisticAlarmInfoBase. The constructor fixes the
 * classifier to Range, and the overriding AlarmType setter keeps it there. Pack writes the two
 * boundaries after the base data. UnpackClassifiedFields reads them back in the same order and
 * then keeps any trailing bytes, and GetSpecificByteLength gives the size of the two boundaries.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class StatisticAlarmInfoRange
		: StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoRange>
	{
		#region Internal Data

		UInt32 upperBoundary;
		UInt32 lowerBoundary;
		#endregion Internal Data

		#region Constructors

		public StatisticAlarmInfoRange()
			: base()
		{
			this.upperBoundary = 0;
			this.lowerBoundary = 0;
			// Set on the base directly because the override below stores nothing; it only rejects
			// values other than Range.
			base.AlarmType = StatisticAlarmType.Range;
		}

		public StatisticAlarmInfoRange(UInt32 upperBoundary, UInt32 lowerBoundary)
			: this()
		{
			// Going through the properties raises PropertyChanged for each boundary that differs
			// from the default of zero.
			this.UpperBoundary = upperBoundary;
			this.LowerBoundary = lowerBoundary;
		}

		#endregion Constructors

		#region Message Fields

		public UInt32 UpperBoundary
		{
			get { return this.upperBoundary; }
			set
			{
				// Setting the current value again returns early and raises no change event.
				if (value == UpperBoundary) return;
				upperBoundary = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpperBoundary"));
			}
		}

		public UInt32 LowerBoundary
		{
			get { return this.lowerBoundary; }
			set
			{
				if (value == LowerBoundary) return;
				lowerBoundary = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LowerBoundary"));
			}
		}
		#endregion Message Fields

		public override StatisticAlarmType AlarmType
		{
			get { return base.AlarmType; }
			set
			{
				// Range is accepted and ignored and any other value throws, so callers cannot
				// change the classifier through this property.
				if (value != StatisticAlarmType.Range)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Range");
			}
		}

		#region IEquatable<StatisticAlarmInfoRange> Members

		public bool Equals(StatisticAlarmInfoRange other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return base.Equals(other) &&
				this.UpperBoundary.Equals(other.UpperBoundary) &&
				this.LowerBoundary.Equals(other.LowerBoundary);
		}

		public override bool Equals(StatisticAlarmInfoBase other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			// IsAssignableFrom lets subclasses of StatisticAlarmInfoRange through; any other alarm
			// kind compares unequal.
			if (!typeof(StatisticAlarmInfoRange).IsAssignableFrom(other.GetType())) return false;
			return Equals((StatisticAlarmInfoRange)other);
		}
		#endregion IEquatable<StatisticAlarmInfoRange> Members

		#region Pack/Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter writes each UInt32 as four little-endian bytes, upper first, and
			// UnpackClassifiedFields reads them in that order.
			writer.Write(UpperBoundary);
			writer.Write(LowerBoundary);
		}
		public StatisticAlarmInfoRange CloneSpecific()
		{
			StatisticAlarmInfoRange retVal = new StatisticAlarmInfoRange();
			retVal.UpperBoundary = this.UpperBoundary;
			retVal.LowerBoundary = this.LowerBoundary;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			// Four bytes for UpperBoundary and four for LowerBoundary, 8 in all, matching what
			// Pack writes after the base data.
			retVal += 4;
			retVal += 4;
			return retVal;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			{
			try
			{
				UpperBoundary = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UpperBoundary");
			}
			}
			{
			try
			{
				LowerBoundary = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LowerBoundary");
			}
			}
			// Whatever follows the two boundaries, up to the end of the stream, is kept; for
			// example, a 20-byte stream at position 12 here leaves 8 unparsed bytes.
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
