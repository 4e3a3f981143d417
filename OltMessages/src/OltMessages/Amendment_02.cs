/*
 * Defines host-interface messages for EPON MPCP registration gates, link count, deregistration
 * timeout, loop timing and strobe parameters, plus alarm soak times, per-entity alarm lists and
 * statistics alarm info with its typed info and modifier records. Each message derives from
 * AutoPackMessage and declares its payload as attributed public fields. Most get/set messages
 * choose their MessageTypes and MessageIds only when SetToGetMessage or SetToSetMessage runs, so
 * one of those must be called before the object is used as a request. HostIfGetAlarmsForEntity is
 * the exception: it sets its type in the constructor. The StatsAlarmInfo and AlarmModifier
 * families pair a ClassifiedBy type byte with subclass attributes carrying the same enum value,
 * and each subclass constructor writes that value plus a payload length in bytes.
 */
using System;
using System.Linq;
using AutoPacker;
using Utilities;


namespace OltMessages
{
    public class HostIfOltMpcpRegistrationGateMode : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// The addressing label is marked SkipForSimple and Explicit, like every port label in
        /// these messages. It holds PortLabel.Default until the caller assigns a real port.
        /// </summary>
        [MessageFieldAttribute(PackAttributes.SkipForSimple |
                               PackAttributes.Explicit)]
        public PortLabel oltEpon = PortLabel.Default;

        /// <summary>
        /// The enum is packed into one unsigned byte, so any gate mode value must fit in 0..255.
        /// </summary>
        [MessageField(PackAttributes.UnsignedByte)]
        public HxMpcpGateMode gateMode;

        [MessageField(PackAttributes.UnsignedInteger)]
        public uint lastDelayUs;

        /// <summary>
        /// Declared AutoSize just before gates. As a ushort it can express at most 65535 entries.
        /// </summary>
        [MessageField(PackAttributes.AutoSize | PackAttributes.UnsignedShort)]
        public ushort count;

        /// <summary>
        /// Starts as an empty array rather than null, so a freshly built message carries zero
        /// gates.
        /// </summary>
        [MessageField(PackAttributes.AutoPack)]
        public HxMpcpGateInfo[] gates = new HxMpcpGateInfo[0];

        /// <summary>
        /// Only calls SetType and touches no payload field, so the same object can be flipped
        /// between get and set without losing its values.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetMpcpRegistrationGateMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetMpcpRegistrationGateMode);
        }
    }


    /// <summary>
    /// Same get/set pattern as the other messages here: a port label plus one link count.
    /// </summary>
    public class HostIfNumberOfLinks : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort numLinks;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetNumLinks);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetNumLinks);
        }
    }

    public class HostIfMpcpDeregistrationTimeout : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple |
                               PackAttributes.Explicit)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedInteger)]
        public uint timeToWaitBeforeDeregMs;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetMpcpDeregistrationTimeout);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetMpcpDeregistrationTimeout);
        }
    }

    /// <summary>
    /// All four delays are packed as unsigned shorts, so each is limited to 0..65535 in whatever
    /// unit the device uses.
    /// </summary>
    public class HostIfEponLoopTiming : AutoPackMessage, ISetMessage, IGetMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort minPropagationDelay;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort maxPropagationDelay;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort onuDelay;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort oltUpDownDelayOffset;

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetEponLoopTiming);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetEponLoopTiming);
        }
                
    }

    /// <summary>
    /// One strobe's settings. It is reused for the agc, cdr, firstReceive and secondReceive blocks
    /// of HostIfOltEponStrobeParameters.
    /// </summary>
    public class StrobeInfo : AutoPackable
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public byte strobeLength;
        [MessageField(PackAttributes.UnsignedByte)]
        public byte strobeMode;
        [MessageField(PackAttributes.UnsignedByte)]
        public byte strobePolarity;
        /// <summary>
        /// The attribute names strobeLength as the field the offset size is based on, so renaming
        /// that field also requires changing this string. The default array has 3 bytes while
        /// strobeLength starts at 0.
        /// </summary>
        [MessageField(PackAttributes.RawArray | PackAttributes.SizeBasedOnField,
                      SizeBasedOnFieldName = "strobeLength")]
        public byte[] strobeOffset = new byte[3];
    }

    public class HostIfOltEponStrobeParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedByte)]
        public byte rangingStrobePolarity;
        /// <summary>
        /// Fixed at SizeValue 3 to match the 3-byte default array, as is
        /// unassignedGrantStrobeOffset below.
        /// </summary>
        [MessageField(PackAttributes.RawArray, SizeValue = 3)]
        public byte[] rangingStrobePeriod = new byte[3];
        [MessageField( PackAttributes.RawArray | PackAttributes.SizeBasedOnField,
                       SizeBasedOnFieldName = "rangingStrobePeriod")]
        public byte[] rangingStrobeOffset = new byte[3];
        [MessageField(PackAttributes.UnsignedByte)]
        public byte unassignedGrantStrobePolarity;
        [MessageField(PackAttributes.RawArray, SizeValue = 3)]
        public byte[] unassignedGrantStrobeOffset = new byte[3];

        /// <summary>
        /// All four StrobeInfo blocks are constructed up front, so none is null when the message is
        /// packed.
        /// </summary>
        [MessageField(PackAttributes.AutoPack)]
        public StrobeInfo agc = new StrobeInfo();
        [MessageField(PackAttributes.AutoPack)]
        public StrobeInfo cdr = new StrobeInfo();
        [MessageField(PackAttributes.AutoPack)]
        public StrobeInfo firstReceive = new StrobeInfo();
        [MessageField(PackAttributes.AutoPack)]
        public StrobeInfo secondReceive = new StrobeInfo();

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetOltEponStrobeParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOltEponStrobeParameters);
        }
    }
}

// alarms

namespace OltMessages
{
    public class HostIfAlarmSoakTimes : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Here the alarm code, not a port, fills the SkipForSimple/Explicit addressing slot.
        /// </summary>
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public OltCommunicationLib.AlarmCodes alarm;

        /// <summary>
        /// The AlarmControl enum is packed as an unsigned short, so its values must fit 0..65535.
        /// </summary>
        [MessageField(PackAttributes.UnsignedShort)]
        public AlarmControl alarmControl;
        [MessageField(PackAttributes.UnsignedShort)]
        public ushort soakTimeUntilSet;
        [MessageField(PackAttributes.UnsignedShort)]
        public ushort soakTimeBeforeClear;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetAlarmSoakTimes);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetAlarmSoakTimes);
        }
    }

    /// <summary>
    /// Pairs one tagged entity label with the list of alarms reported for it; used as the element
    /// type of both alarm-list messages below.
    /// </summary>
    public class AlarmsForSingleEntity : AutoPackable
    {
        /// <summary>
        /// The declared type is the base TaggedLabel, so other label kinds can be assigned. The
        /// default is an OLT logical-link label built from MacAddress.Default.
        /// </summary>
        [MessageField(PackAttributes.AutoPack)]
        public OltCommunicationLib.TaggedLabel entity = new OltCommunicationLib.OltTaggedLogicalLinkLabel(MacAddress.Default);
        /// <summary>
        /// A byte count, so the alarms list it accompanies stays within 255 entries.
        /// </summary>
        [MessageField(PackAttributes.UnsignedByte | PackAttributes.AutoSize)]
        public byte numAlarms;
        /// <summary>
        /// Empty rather than null by default, giving zero alarms.
        /// </summary>
        [MessageField(PackAttributes.AutoPack)]
        public AlarmBase[] alarms = new AlarmBase[0];
    }

    // this class encapsualtes the message to request all of the alarms for a given
    // target from an Olt.
    public class HostIfGetAlarmsForEntity : AutoPackMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public OltCommunicationLib.TaggedLabel entityToGetFor = new OltCommunicationLib.OltTaggedLogicalLinkLabel(MacAddress.Default);
        /// <summary>
        /// Both the count and the entity array carry AfterTagHeader.
        /// </summary>
        [MessageField(PackAttributes.AfterTagHeader | PackAttributes.UnsignedInteger)]
        public uint numEntities;
        [MessageField(PackAttributes.AutoPack | PackAttributes.AfterTagHeader)]
        public AlarmsForSingleEntity[] entities = new AlarmsForSingleEntity[0];

        /// <summary>
        /// The type is fixed here, so a new instance is already a request for GetAlarmsForEntity
        /// and needs no SetTo call.
        /// </summary>
        public HostIfGetAlarmsForEntity()
        {
            this.SetType(MessageTypes.Request, MessageIds.GetAlarmsForEntity);
        }
    }

    /// <summary>
    /// Uses the same GetAlarmsForEntity id as HostIfGetAlarmsForEntity but has no entity label
    /// field. Its type is set only through SetToGetMessage.
    /// </summary>
    public class GetAllAlarmsForOlt : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.AfterTagHeader | PackAttributes.UnsignedInteger)]
        public uint numEntites;
        [MessageField(PackAttributes.AfterTagHeader | PackAttributes.AutoPack)]
        public AlarmsForSingleEntity[] perEntity = new AlarmsForSingleEntity[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetAlarmsForEntity);
        }
    }
}

namespace OltMessages
{
    /// <summary>
    /// Applied only to classes. Each StatsAlarmInfo subclass carries one of these with the
    /// AlarmInfoType value it represents.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class AlarmInfoClassifierAttribute : ObjectClassifierAttribute
    {
        public AlarmInfoClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public AlarmInfoClassifierAttribute()
        {
        }
    }


    // based class for people implementing Alarm info messages.
    public class StatsAlarmInfoBase : AutoPackable, IUsesClassifier
    {
        /// <summary>
        /// ClassifiedBy ties this byte to the AlarmInfoClassifier attributes on the subclasses.
        /// Each subclass constructor writes the same value its attribute carries.
        /// </summary>
        [MessageField(PackAttributes.UnsignedByte)]
        [ClassifiedBy(typeof(AlarmInfoClassifierAttribute))]
        public AlarmInfoType type;
        /// <summary>
        /// Counts the payload bytes that follow the type and length bytes. For example, two 4-byte
        /// uints give 8.
        /// </summary>
        [MessageField(PackAttributes.UnsignedByte)]
        public byte length;
    }


    /// <summary>
    /// Payload is two uints, 4 + 4 = 8 bytes, which is why both constructors set length to 8.
    /// </summary>
    [AlarmInfoClassifier(AlarmInfoType.Test)]
    public class StatsAlarmInfoTest : StatsAlarmInfoBase
    {
        [MessageField(PackAttributes.UnsignedInteger)]
        public uint secondsRaised;
        [MessageField(PackAttributes.UnsignedInteger)]
        public uint secondsLowered;


        /// <summary>
        /// Both constructors set type and length themselves. Any added constructor must do the
        /// same, or the record goes out with type 0 and length 0.
        /// </summary>
        public StatsAlarmInfoTest()
        {
            type = AlarmInfoType.Test;
            length = 8;
        }

        public StatsAlarmInfoTest(uint secondsRaised, uint secondsLowered)
        {
            type = AlarmInfoType.Test;
            length = 8;
            this.secondsRaised = secondsRaised;
            this.secondsLowered = secondsLowered;
        }
    }

    /// <summary>
    /// Same 8-byte layout as the test record, holding a rising and a falling threshold.
    /// </summary>
    [AlarmInfoClassifier(AlarmInfoType.Threshold)]
    public class StatsAlarmInfoThreshold : StatsAlarmInfoBase
    {
        [MessageField(PackAttributes.UnsignedInteger)]
        public uint risingThreshold;
        [MessageField(PackAttributes.UnsignedInteger)]
        public uint fallingThreshold;

        public StatsAlarmInfoThreshold()
        {
            type = AlarmInfoType.Threshold;
            length = 8;
        }

        public StatsAlarmInfoThreshold(uint risingThreshold, uint fallingThreshold)
        {
            type = AlarmInfoType.Threshold;
            length = 8;
            this.risingThreshold = risingThreshold;
            this.fallingThreshold = fallingThreshold;
        }
    }

    [AlarmInfoClassifier(AlarmInfoType.Range)]
    public class StatsAlarmInfoRange : StatsAlarmInfoBase
    {
        [MessageField(PackAttributes.UnsignedInteger)]
        public uint upperBoundary;
        [MessageField(PackAttributes.UnsignedInteger)]
        public uint lowerBoundary;

        public StatsAlarmInfoRange()
        {
            type = AlarmInfoType.Range;
            length = 8;
        }

        public StatsAlarmInfoRange(uint upperBoundary, uint lowerBoundary)
        {
            type = AlarmInfoType.Range;
            length = 8;
            this.upperBoundary = upperBoundary;
            this.lowerBoundary = lowerBoundary;
        }
    }


    /// <summary>
    /// The thresholds are signed and packed as Integer, still 4 bytes each, so length stays 8.
    /// </summary>
    [AlarmInfoClassifier(AlarmInfoType.ThresholdSigned)]
    public class StatsAlarmInfoThresholdSigned : StatsAlarmInfoBase
    {
        [MessageField(PackAttributes.Integer)]
        public int risingThreshold;
        [MessageField(PackAttributes.Integer)]
        public int fallingThreshold;

        public StatsAlarmInfoThresholdSigned()
        {
            type = AlarmInfoType.ThresholdSigned;
            length = 8;
        }

        public StatsAlarmInfoThresholdSigned(int risingThreshold, int fallingThreshold)
        {
            type = AlarmInfoType.ThresholdSigned;
            length = 8;
            this.risingThreshold = risingThreshold;
            this.fallingThreshold = fallingThreshold;
        }
    }

    /// <summary>
    /// Has no payload fields, so length is 0.
    /// </summary>
    [AlarmInfoClassifier(AlarmInfoType.Zero)]
    public class StatsAlarmInfoZero : StatsAlarmInfoBase
    {
        public StatsAlarmInfoZero()
        {
            type = AlarmInfoType.Zero;
            length = 0;
        }
    }

    /// <summary>
    /// Sets only the type. Length keeps the byte default of 0. This is the default info of
    /// HostIfStatisticAlarmInfo.
    /// </summary>
    [AlarmInfoClassifier(AlarmInfoType.None)]
    public class StatsAlarmInfoNone : StatsAlarmInfoBase
    {
        public StatsAlarmInfoNone()
        {
            type = AlarmInfoType.None;
        }
    }


    /// <summary>
    /// Counterpart of AlarmInfoClassifierAttribute for the AlarmModifier subclasses.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class AlarmModifierClassifierAttribute : ObjectClassifierAttribute
    {
        public AlarmModifierClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public AlarmModifierClassifierAttribute()
        {
        }
    }

    /// <summary>
    /// Uses the same two-byte header as StatsAlarmInfoBase: a ClassifiedBy type byte, then the
    /// payload length.
    /// </summary>
    public class AlarmModifierBase : AutoPackable, IUsesClassifier
    {
        [MessageField(PackAttributes.UnsignedByte)]
        [ClassifiedBy(typeof(AlarmModifierClassifierAttribute))]
        public AlarmModifierType type;
        [MessageField(PackAttributes.UnsignedByte)]
        public byte length;
    }

    /// <summary>
    /// Two one-byte counters, so length is 2.
    /// </summary>
    [AlarmModifierClassifier(AlarmModifierType.SoakInterval)]
    public class AlarmModifierSoakInterval : AlarmModifierBase
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public byte activeSoakIntervalCount;
        [MessageField(PackAttributes.UnsignedByte)]
        public byte clearSoakIntervalCount;

        public AlarmModifierSoakInterval()
        {
            type = AlarmModifierType.SoakInterval;
            length = 2;
        }
    }

    [AlarmModifierClassifier(AlarmModifierType.SampleInterval)]
    public class AlarmModifierSampleInterval : AlarmModifierBase
    {
        [MessageField(PackAttributes.UnsignedShort)]
        public ushort sampleIntervalMs;

        /// <summary>
        /// sizeof(Int16) is 2, matching the one ushort sampleIntervalMs field.
        /// </summary>
        public AlarmModifierSampleInterval()
        {
            type = AlarmModifierType.SampleInterval;
            length = sizeof(Int16);
        }
    }

    [AlarmModifierClassifier(AlarmModifierType.GpioOutput)]
    public class AlarmModifierGpioOutput : AlarmModifierBase
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public byte gpioPurpose;  // really an a gpio output purpose
        /// <summary>
        /// sizeof(byte) is 1, matching the single gpioPurpose byte.
        /// </summary>
        public AlarmModifierGpioOutput()
        {
            type = AlarmModifierType.GpioOutput;
            length = sizeof(byte);
        }
    }


    /// <summary>
    /// Carries one statistic identifier, one info record chosen by subclass, and any number of
    /// modifier records.
    /// </summary>
    public class HostIfStatisticAlarmInfo : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Defaults to the ONU logical-link label default until a target is assigned.
        /// </summary>
        [MessageField(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public OltCommunicationLib.TaggedLabel target = OltCommunicationLib.OnuTaggedLogicalLinkLabel.Default;
        [MessageField(PackAttributes.Unsigned16BitFlag | PackAttributes.AutoPack)]
        public StatisticsIdentifier id = new StatisticsIdentifier();
        /// <summary>
        /// Defaults to a StatsAlarmInfoNone instance so it is never null. Assign a threshold, range
        /// or test subclass to send real limits.
        /// </summary>
        [MessageField(PackAttributes.AutoPack)]
        public StatsAlarmInfoBase info = new StatsAlarmInfoNone();
        /// <summary>
        /// Declared last and marked AllRemainingObjects with CanBeRemainingObjects, and empty
        /// rather than null by default.
        /// </summary>
        [MessageField( PackAttributes.AllRemainingObjects | PackAttributes.AutoPack,
                       CanBeRemainingObjects = true)]
        public AlarmModifierBase[] modifiers = new AlarmModifierBase[0];


        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetStatisticsAlarmsInfo);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetStatisticsAlarmsInfo);
        }
    }
}
