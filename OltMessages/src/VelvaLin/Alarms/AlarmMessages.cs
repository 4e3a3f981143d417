/*
 * Declares the OLT alarm messages and their nested structures as attribute-described layouts for
 * the packing library; only constructors carry code. Alarm reports and per-entity alarm lists hold
 * a TkAlarmInfoBase whose alarmId field is marked ClassifiedBy, so the concrete subclass is
 * matched through TkAlarmClassifier values. Statistic alarm provisioning uses the same scheme
 * twice: TkStatisticAlarmInfoBase is keyed on alarmType and TkStatisticAlarmAdditionalInfoBase on
 * infoType. Each message class lists its numeric classifiers per message type. Each field's
 * PackAttributes flags say which message kinds include it.
 */
using System;
using MeldeRo;
using AutoPacker;
using VelvaLin;
using VelvaLin.Statistics;
using VelvaLin.OltLowLevel;

namespace VelvaLin.Alarms
{
	/// <summary>
	/// Tags TkAlarmInfoBase subclasses with the TkAlarm value they stand for. The one-argument
	/// constructor hands that value to ObjectClassifierAttribute, and the empty constructor is the
	/// form the catch-all subclass uses.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TkAlarmClassifierAttribute : ObjectClassifierAttribute
	{
		public TkAlarmClassifierAttribute(object classifier) : base(classifier) { }
		public TkAlarmClassifierAttribute() { }
	}
	
	/// <summary>
	/// ClassifiedUnpack on the class, with ClassifiedBy on alarmId, makes alarmId the key for
	/// picking a subclass. TkAlarmInfoStat is tagged with TkAlarm.StatisticsAlarm, and
	/// TkAlarmInfoNonStat carries the parameterless tag.
	/// </summary>
	[ClassifiedUnpack]
	[Comment("Base structure for alarm structures")]
	public class TkAlarmInfoBase : TkAutoConstruct
	{
		/// <summary>
		/// This value decides which subclass's extra fields follow alarmInfoLen.
		/// </summary>
		[MessageField(PackAttributes.All)]
		[Comment("Who the alarm was reported against")]
		[ClassifiedBy(typeof(TkAlarmClassifierAttribute))]
		public TkAlarm alarmId;
		
		[MessageField(PackAttributes.All)]
		[Comment("Alarm state (on or off)")]
		public bool alarmState;
		
		[MessageField(PackAttributes.All)]
		[Comment("Alarm count")]
		public byte alarmCount;

		/// <summary>
		/// FieldIsTlvLength marks this byte as the length of the data the chosen subclass adds
		/// after it. For TkAlarmInfoStat that data is statId, while TkAlarmInfoNonStat declares no
		/// fields of its own.
		/// </summary>
		[MessageField(PackAttributes.All)]
		[Comment("Length of the alarm-specific data to follow")]
		[FieldIsTlvLength(0)]
		public byte alarmInfoLen;
	}
	
	[Comment("An alarm referencing a statistic")]
	[TkAlarmClassifier(TkAlarm.StatisticsAlarm)]
	public class TkAlarmInfoStat : TkAlarmInfoBase
	{
		/// <summary>
		/// Unlike the header fields, which use All, statId is flagged only for Get and Response,
		/// not Set.
		/// </summary>
		[MessageField(PackAttributes.Get | PackAttributes.Response)]
		[Comment("Statistic ID")]
		public TkStatId statId;
	}

	//Use for everything else not a statistic alarm
	[TkAlarmClassifier]
	[Comment("An alarm not referencing a statistic")]
	public class TkAlarmInfoNonStat : TkAlarmInfoBase
	{
	}
	
	/// <summary>
	/// A single autonomous message number, 32794, typed MessageTypes.Auto. The entity label comes
	/// first, then one classified alarm entry.
	/// </summary>
	[TkMessageClassifier(32794, MessageTypes.Auto)]
	[Comment("Alarm report from OLT")]
	public class TkAutoAlarmReport : TkAutonomousMessage
	{
		[MessageField(PackAttributes.Get | PackAttributes.Response)]
		[Comment("Who the alarm was reported against")]
		public TkTaggedLabelBase entity;
		
		/// <summary>
		/// Declared as the base type so that classified unpacking can produce either
		/// TkAlarmInfoStat or TkAlarmInfoNonStat here.
		/// </summary>
		[MessageField(PackAttributes.Get | PackAttributes.Response)]
		[Comment("Who the alarm was reported against")]
		public TkAlarmInfoBase alarm;
	}

	/// <summary>
	/// One class serves two message numbers, 60 for Get and 61 for Set, and shares the same field
	/// layout.
	/// </summary>
	[TkMessageClassifier(60, MessageTypes.Get)]
	[TkMessageClassifier(61, MessageTypes.Set)]
	[Comment("Alarm soak times")]
	public class TkAlarmSoakTime : TkMessage
	{
		/// <summary>
		/// The key field. XOR with Response takes that flag out of All, so alarmId is flagged for
		/// every kind except Response.
		/// </summary>
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		[Comment("Alarm ID")]
		public TkAlarm alarmId;
		
		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		[Comment("Report alarm")]
		public bool report;
		
		/// <summary>
		/// Example: setSoak 25 means 25 × 100 ms = 2.5 s. The ushort caps it at 65535 × 100 ms,
		/// about 6553.5 s. clearSoak uses the same scale.
		/// </summary>
		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		[Comment("Soak time until set (100 ms increments)")]
		public ushort setSoak;
		
		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		[Comment("Soak time until clear (100 ms increments)")]
		public ushort clearSoak;
	}
	
	[Comment("A collection of active alarms for a single entity")]
	public class TkAlarmForOneEntity : TkAutoConstruct
	{
		[MessageField(PackAttributes.All)]
		[Comment("The entity for which the alarms are reported")]
		public TkTaggedLabelBase entity;
		
		/// <summary>
		/// Because the field is readonly, code fills this list in place and cannot assign a new
		/// one. Each entry is classified through TkAlarmInfoBase, so stat and non-stat alarms can
		/// be mixed.
		/// </summary>
		[MessageField(PackAttributes.All)]
		[Comment("Who the alarm was reported against")]
		[TkMaxLength(256)]
		public readonly TkCountListU8<TkAlarmInfoBase> alarms;
	}

	/// <summary>
	/// Get message 372, keyed by entity. perEntity nests one TkAlarmForOneEntity per entity, and
	/// each of those holds its own alarms list, so one message can cover many entities.
	/// </summary>
	[TkMessageClassifier(372, MessageTypes.Get)]
	[Comment("Get all active alarms form some entity in the network")]
	public class TkAlarmsForEntity : TkMessage
	{
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		[Comment("The entity to check against")]
		public TkTaggedLabelBase entity;
		
		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		[Comment("Who the alarm was reported against")]
		public readonly TkCountListU32<TkAlarmForOneEntity> perEntity;
	}
	
	/// <summary>
	/// Tags TkStatisticAlarmInfoBase subclasses with a TkStatisticAlarmType value, the same way
	/// TkAlarmClassifierAttribute does for alarm entries.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TkStatisticAlarmClassifierAttribute : ObjectClassifierAttribute
	{
		public TkStatisticAlarmClassifierAttribute(object classifier) : base(classifier) { }
		public TkStatisticAlarmClassifierAttribute() { }
	}
	
	/// <summary>
	/// alarmType selects the subclass: None, Threshold, Range, Test or ThresholdSigned.
	/// TkStatisticAlarmInfoUnknown carries the parameterless classifier.
	/// </summary>
	[ClassifiedUnpack]
	[Comment("A structure containing information to provision statistic alarms")]
	public class TkStatisticAlarmInfoBase : TkAutoConstruct
	{
		[MessageField(PackAttributes.All)]
		[Comment("How to set up the statistic alarm")]
		[ClassifiedBy(typeof(TkStatisticAlarmClassifierAttribute))]
		public TkStatisticAlarmType alarmType;
		
		/// <summary>
		/// Marks the length of the fields the chosen subclass adds. TkStatisticAlarmInfoDisabled
		/// and TkStatisticAlarmInfoUnknown add none.
		/// </summary>
		[Comment("Length of the alarm-specific data to follow")]
		[MessageField(PackAttributes.All)]
		[FieldIsTlvLength(0)]
		public byte alarmInfoLen;
	}
	
	[TkStatisticAlarmClassifier(TkStatisticAlarmType.None)]
	[Comment("Provisioning to disable a statistic alarm")]
	public class TkStatisticAlarmInfoDisabled : TkStatisticAlarmInfoBase
	{
	}
	
	/// <summary>
	/// A rising and a falling level as unsigned 32-bit values. TkStatisticAlarmInfoThresholdSigned
	/// repeats this layout with Int32 so negative statistics can be provisioned.
	/// </summary>
	[TkStatisticAlarmClassifier(TkStatisticAlarmType.Threshold)]
	[Comment("Provisioning to set up a statistic alarm by threshold")]
	public class TkStatisticAlarmInfoThreshold : TkStatisticAlarmInfoBase
	{
		[Comment("Rising statistic threshold")]
		[MessageField(PackAttributes.All)]
		public UInt32 risingThreshold;							  
		
		[MessageField(PackAttributes.All)]
		[Comment("Falling statistic threshold")]
		public UInt32 fallingThreshold;
	}
	
	/// <summary>
	/// Same two-UInt32 shape as the threshold variant, but read as upper and lower bounds of a
	/// range.
	/// </summary>
	[TkStatisticAlarmClassifier(TkStatisticAlarmType.Range)]
	[Comment("Provisioning to set up a statistic alarm by value range")]
	public class TkStatisticAlarmInfoRange :  TkStatisticAlarmInfoBase
	{
		[Comment("Upper statistic boundary")]
		[MessageField(PackAttributes.All)]
		public UInt32 upperBoundary;							  
		
		[Comment("Lower statistic boundary")]
		[MessageField(PackAttributes.All)]
		public UInt32 lowerBoundary;
	}
	
	[TkStatisticAlarmClassifier(TkStatisticAlarmType.Test)]
	[Comment("Provisioning to set up a statistic alarm for ping-pong test")]
	public class TkStatisticAlarmInfoTest :  TkStatisticAlarmInfoBase
	{
		/// <summary>
		/// Example: secondsHigh 5 and secondsLow 10 give a 15-second high/low cycle for the test
		/// alarm.
		/// </summary>
		[Comment("Number of seconds to keep the alarm high (period)")]
		[MessageField(PackAttributes.All)]
		public UInt32 secondsHigh;							  
		
		[Comment("Number of seconds to keep the alarm low (period)")]
		[MessageField(PackAttributes.All)]
		public UInt32 secondsLow;
	}

	/// <summary>
	/// Signed counterpart of TkStatisticAlarmInfoThreshold, with an Int32 range of −2147483648 to
	/// 2147483647.
	/// </summary>
	[TkStatisticAlarmClassifier(TkStatisticAlarmType.ThresholdSigned)]
	[Comment("Provisioning to set up a statistic alarm by signed threshold")]
	public class TkStatisticAlarmInfoThresholdSigned : TkStatisticAlarmInfoBase
	{
		[Comment("Rising statistic threshold")]
		[MessageField(PackAttributes.All)]
		public Int32 risingThreshold;							  
		
		[MessageField(PackAttributes.All)]
		[Comment("Falling statistic threshold")]
		public Int32 fallingThreshold;
	}

	//Use for all the other statistic alarm types
	[TkStatisticAlarmClassifier]
	[Comment("Unknown statistic alarm provisioning")]
	public class TkStatisticAlarmInfoUnknown : TkStatisticAlarmInfoBase
	{
	}

    //Additional information structures

	[AttributeUsage(AttributeTargets.Class)]
	public class TkStatisticAlarmAdditionalInfoClassifierAttribute : ObjectClassifierAttribute
	{
		public TkStatisticAlarmAdditionalInfoClassifierAttribute(object classifier) : base(classifier) { }
		public TkStatisticAlarmAdditionalInfoClassifierAttribute() { }
	}
	
	/// <summary>
	/// Header of one additional-info entry. infoType picks Soak, SampleInterval or Gpio, with
	/// TkStatisticAlarmAdditionalInfoUnknown as the parameterless fallback. length covers the
	/// subclass fields that follow.
	/// </summary>
	[ClassifiedUnpack]
	[Comment("A structure containing additional information to provision statistic alarms")]
	public class TkStatisticAlarmAdditionalInfoBase : TkAutoConstruct
	{
		[Comment("The type of information to follow")]
		[MessageField(PackAttributes.All)]
		[ClassifiedBy(typeof(TkStatisticAlarmAdditionalInfoClassifierAttribute))]
		public TkStatisticAlarmAdditionalInfoType infoType;
		
		[Comment("The length of information to follow")]
		[MessageField(PackAttributes.All)]
		[FieldIsTlvLength(0)]
		public byte length;
	}
	
	/// <summary>
	/// Both times are bytes in seconds, so each spans 0–255 s. This differs from TkAlarmSoakTime,
	/// which counts in 100 ms steps.
	/// </summary>
	[TkStatisticAlarmAdditionalInfoClassifier(TkStatisticAlarmAdditionalInfoType.Soak)]
	[Comment("Soaking information for statistic alarms")]
	public class TkStatisticAlarmAdditionalInfoSoak : TkStatisticAlarmAdditionalInfoBase
	{
		[Comment("Soak time in seconds")]
		[MessageField(PackAttributes.All)]
		public byte soakTime;

		[Comment("Clear time in seconds")]
		[MessageField(PackAttributes.All)]
		public byte clearTime;
	}

	[TkStatisticAlarmAdditionalInfoClassifier(TkStatisticAlarmAdditionalInfoType.SampleInterval)]
	[Comment("Sample interval information for statistic alarms")]
	public class TkStatisticAlarmAdditionalInfoSampleInterval : TkStatisticAlarmAdditionalInfoBase
	{
		/// <summary>
		/// As a UInt16 in milliseconds, the largest interval is 65535 ms, about 65.5 s.
		/// </summary>
		[Comment("Sample interval in milliseconds")]
		[MessageField(PackAttributes.All)]
		public UInt16 sampleInterval;
	}

	[TkStatisticAlarmAdditionalInfoClassifier(TkStatisticAlarmAdditionalInfoType.Gpio)]
	[Comment("GPIO purpose information for statistic alarms")]
	public class TkStatisticAlarmAdditionalInfoGpio : TkStatisticAlarmAdditionalInfoBase
	{
		[Comment("GPIO purpose for this alarm")]
		[MessageField(PackAttributes.All)]
		public TkOltGpioPurpose gpioPurpose;
	}

	[TkStatisticAlarmAdditionalInfoClassifier]
	[Comment("Unknown information for statistic alarms")]
	public class TkStatisticAlarmAdditionalInfoUnknown : TkStatisticAlarmAdditionalInfoBase
	{
    }

	/// <summary>
	/// Messages 373 (Get) and 374 (Set). target and stat are the key fields, flagged for everything
	/// but Response; info is the classified provisioning record.
	/// </summary>
	[TkMessageClassifier(373, MessageTypes.Get)]
	[TkMessageClassifier(374, MessageTypes.Set)]
	[Comment("Manage parameters for a particular statistic alarm")]
	public class TkStatisticAlarmInfo : TkMessage
	{
		[Comment("Target device")]
		[MessageField(PackAttributes.All^PackAttributes.Response)]
		public TkTaggedLabelBase target;

		[MessageField(PackAttributes.All^PackAttributes.Response)]
		[Comment("Statistic ID")]
		public TkStatId stat;

		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		[Comment("Statstic information")]
		public TkStatisticAlarmInfoBase info;
		
		/// <summary>
		/// A readonly TkContinuousList of classified entries, so one message can carry soak,
		/// sample-interval and GPIO items together. The list is filled in place.
		/// </summary>
		[MessageField(PackAttributes.Set | PackAttributes.Get)]
		[Comment("Additional information")]
		public readonly TkContinuousList<TkStatisticAlarmAdditionalInfoBase> additionalInfo;
    }
}
