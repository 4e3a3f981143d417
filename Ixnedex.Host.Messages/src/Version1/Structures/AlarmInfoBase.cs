using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// Base of the alarm records: the first byte is the alarm id, and that id decides which derived
	/// type reads the rest.
	/// </summary>
	[EqualityChecked]
	[Notifier]
	[CommonFieldsGenerated(typeof(AlarmInfoBase))]
	[SuppressMessage("Microsoft.Design", "CA1063: ImplementIDisposableCorrectly", Justification = "No unmanaged resources")]
	 public abstract class AlarmInfoBase : PackableNotifyBase, ICustomType, IEquatable<AlarmInfoBase>
	{
		private Alarm alarmId;

		 /// <summary>
		 /// Derived types read only their own fields here; the alarm id byte has already been
		 /// consumed by the time this runs.
		 /// </summary>
		 protected abstract void UnpackClassifiedFields(BinaryReader reader);

		 public abstract object Clone();

		/// <summary>
		/// Gets the storage byte length for the child's specific fields. Not including the common fields.
		/// </summary>
		/// <returns>An integer with the number of bytes fields specific to the child instance take up during storage</returns>
		 [SuppressMessage("Microsoft.Design", "CA1045: DoNotPassTypesByReference", Justification = "Not Ref.  Only redundant conversion")]
		 protected abstract int GetSpecificByteLength();
		/// <summary>
		/// AlarmInfoBase default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Most of the time in the generated default constructor.")]
		 public AlarmInfoBase()
		{
			alarmId = default(Alarm);

		}
		/// <summary>
		/// Which alarm state affected this ONU <para/> The Alarm type. 
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Most of the time in the generated default constructor.")]
		[SuppressMessage("Microsoft.Design", "CA1006: ExposeGenericCollectionProperty", Justification = "No generic collections here.")]
		[SuppressMessage("Microsoft.Performance", "CA1819: PropertiesShouldNotReturnArrays", Justification = "We don't always need to copy into and back out of another array.")]
		 public virtual Alarm AlarmId
		{
			get { return alarmId; }
			set
			{
				// Setting the same value again raises no change notification.
				if (value == this.AlarmId)
				{
					return;
				}

				alarmId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmId"));
			}
		}
		/// <summary>
		/// Determines whether the specified AlarmInfoBase is equal to the current object.
		/// </summary>
		/// <param name="other">AlarmInfoBase to compare to</param>
		/// <returns>Whether the AlarmInfoBase is equal to the current object</returns>
		 public virtual bool Equals(AlarmInfoBase other)
		{
			//Check for null objects
			if (other == null)
			{
				return false;
			}
			return (this.AlarmId.Equals(other.AlarmId));
		}
		/// <summary>
		/// Builds the message part specific body out of its individual field members
		/// </summary>
		/// <param name="writer">A BinaryWriter with the sending message's body buffer under the current position</param>
		[SuppressMessage("Microsoft.Globalization", "CA1300: Specify MessageBoxOptions", Justification = "Not for mesage boxes")]

		 public override void Pack(BinaryWriter writer)
		{

			// The alarm id goes out as one byte, so only values that fit in a byte survive a round
			// trip.
			writer.Write((byte)(this.AlarmId));
		}

		[SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "The generated code checks for null input without trouble.")]

		/// <summary>
		/// Unpacks the message part specific body into the individual field members
		/// </summary>
		/// <param name="reader">A BinaryReader with the current body buffer under the current position</param>
		[SuppressMessage("Microsoft.SecurityTransparency", "Microsoft.SecurityTransparency.TransparencyAnalyzer.DEC7000.SecTrans.TypeO.ENS020.PubAPIUsingTransItemsInCrit", Justification = "Exception types are publicly available")]
		[SuppressMessage("Microsoft.Globalization", "CA1300: Specify MessageBoxOptions", Justification = "Not for mesage boxes")]
		 public override void Unpack(BinaryReader reader)
		 {
		     // Order matters: the common id byte comes first on the wire, then the fields specific
		     // to the derived type.
		     UnpackCommonFields(ref reader);
		     UnpackClassifiedFields(reader);
		 }

		 protected void UnpackCommonFields(ref BinaryReader reader)
		{

			try
			{
				// Going through the property means a changed id raises a change notification
				// during unpacking.
				this.AlarmId = (Alarm)(reader.ReadByte());
			}
			catch (Exception)
			{
				// Any read failure, including running out of data, is reported as a failure on the
				// AlarmId field.
				throw new MessageUnpackException("AlarmId");
			}

		}

		[SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "The generated code checks for null input without trouble.")]
		 public static AlarmInfoBase StaticUnpack(BinaryReader reader)
		{
			// First get all the simple fields
			Alarm localAlarmId = default(Alarm);
			// The id is read before any object exists because its value picks the concrete type to
			// build.
			try
			{
				localAlarmId = (Alarm)(reader.ReadByte());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AlarmId");
			}

			// Only the statistics alarm gets the statistics layout; every other id, including
			// unknown ones, falls back to the non-statistics layout.
			switch (localAlarmId)
			{
				case Alarm.StatisticsAlarm: // 0x86
				  AlarmInfoStat ret0 = new AlarmInfoStat
				  {
				  AlarmId = localAlarmId
				  };
				  ret0.UnpackClassifiedFields(reader);
				  return ret0;
				default:
				  AlarmInfoNonStat ret = new AlarmInfoNonStat
				  {
				  AlarmId = localAlarmId
				  };
				  ret.UnpackClassifiedFields(reader);
				  return ret;
			}
		}

		 protected int GetCommonByteLength()
		{
			int ret = 0;
			// One byte for the alarm id, matching what Pack writes.
			ret += 1;

			return (ret);
		}

		 public int GetByteLength()
		{

			// The total is the one common byte plus whatever the derived type reports for its own
			// fields.
			return (GetCommonByteLength() + GetSpecificByteLength());
		}
	}

	 internal class AlarmInfoBaseDescriptor : ClassifiedStructureDescriptor<AlarmInfoBase, Alarm>
	{
		 public AlarmInfoBaseDescriptor()
			: base("AlarmInfoBase", "Alarm Info Base", "Base structure for alarm structures", Categories.Alarms, null, new AlarmInfoBase_AlarmIdFieldDescriptor())
		{
		}

		 public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] { new AlarmInfoBase_AlarmIdFieldDescriptor() };
		}

		 public override IEnumerable<SubStructureDescriptor<Alarm>> GetSubStructures()
		{
			// These entries must match the switch in StaticUnpack: non-statistics is the default,
			// and statistics is keyed to its alarm id.
			return new SubStructureDescriptor<Alarm>[]
			{
				new SubStructureDescriptor<Alarm>(typeof(AlarmInfoNonStat)),
				new SubStructureDescriptor<Alarm>(typeof(AlarmInfoStat), Alarm.StatisticsAlarm)
			};
		}
	}

	internal class AlarmInfoBase_AlarmIdFieldDescriptor : FieldDescriptor<Alarm, AlarmInfoBase>
	{
		public AlarmInfoBase_AlarmIdFieldDescriptor()
			: base("AlarmId", "Alarm ID", "Who the alarm was reported against")
		{
		}

		public override Alarm GetValue(AlarmInfoBase parent)
		{
			return parent.AlarmId;
		}

		public override void SetValue(AlarmInfoBase parent, Alarm value)
		{
			parent.AlarmId = value;
		}
	}
}
