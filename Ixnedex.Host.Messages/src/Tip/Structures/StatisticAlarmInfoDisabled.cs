using System;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Enumerations;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Provisioning to disable a statistic alarm
	/// </summary>
	public class StatisticAlarmInfoDisabled : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoDisabled>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the StatisticAlarmInfoDisabled class
		/// </summary>
		public StatisticAlarmInfoDisabled()
      {
			// We need to set the alarm type
			base.AlarmType = StatisticAlarmType.None;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the alarm this instance corresponds to
		/// </summary>
		public override StatisticAlarmType AlarmType
		{
			get { return base.AlarmType; }
			set
			{
				// None is accepted and ignored; any other alarm type throws, so this entry always
				// stays disabled.
				if (value != StatisticAlarmType.None) throw new MessageFrameworkOperationException("Classifier value cannot be changed from None");
			}
		}
		#endregion
		#region IStructuredEquatable<StatisticAlarmInfoDisabled> Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public bool Equals(StatisticAlarmInfoDisabled other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Two disabled entries are equal whenever their base parts match, since this type adds
			// no fields of its own.
			return base.Equals(other);
		}
		#endregion
		#region IStructureEquatable Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public override bool Equals(StatisticAlarmInfoBase other)
		{
			return !ReferenceEquals(other, null) && typeof(StatisticAlarmInfoDisabled).IsAssignableFrom(other.GetType()) && this.Equals((StatisticAlarmInfoDisabled)other);
		}
		#endregion
		#region IStructuredPackable Members
		/// <summary>
		/// Packs this instance into the BinaryWriter of other
		/// </summary>
		/// <param name="writer">The instance to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			// Only the base part is written; a disabled alarm carries no extra payload.
			base.Pack(writer);
		}
		#endregion
		#region IStructuredCloneable<StatisticAlarmInfoDisabled> Members
		/// <summary>
		/// Creates a new instance of this type as a copy of this instance
		/// </summary>
		/// <returns>A new StatisticAlarmInfoDisabled</returns>
		public StatisticAlarmInfoDisabled CloneSpecific()
		{
			// A fresh instance is a full copy because no state exists beyond the fixed alarm type;
			// bytes kept by unpacking are not carried over.
			StatisticAlarmInfoDisabled created = new StatisticAlarmInfoDisabled();
			return created;
		}
		#endregion
		#region IStructureCloneable Members
		/// <summary>
		/// Clones this instance (as StatisticAlarmInfoDisabled exactly)
		/// </summary>
		/// <returns>A new StatisticAlarmInfoDisabled</returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
		#region IStructureByteLength Members
		/// <summary>
		/// Provides the number of bytes this instance occupies
		/// </summary>
		/// <returns>The number of bytes this instance requires</returns>
		protected override int GetSpecificByteLength()
		{
			int ret = 0;
			// Zero extra bytes, matching the empty Pack above.
			return ret;
		}
		#endregion
		#region IStructuredUnpackable Members
		/// <summary>
		/// Upacks this instance from the specified BinaryReader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Whatever remains in the stream is consumed and stored unparsed rather than decoded.
			// The remaining length is cast without overflow checking, so a stream longer than
			// Int32.MaxValue bytes would give a wrong count.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes(unchecked((Int32)(reader.BaseStream.Length - reader.BaseStream.Position))));
		}
		#endregion
	}
}
