using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates
{
    /// <summary>
    /// A general class that represents an alarm and it's filter state.
    /// </summary>
    public class AlarmInfo : ExtensibleObject
    {
        /// <summary>
        /// The alarm that this alarm state applies to.
        /// </summary>
        public Alarm Alarm { get; set; }

        /// <summary>
        /// The fully qualifying reference to the port that this
        /// alarm applies to.
        /// </summary>
        public TaggedLabel Entity { get; set; }

        /// <summary>
        /// Whether this alarm is enabled or disabled.
        /// </summary>
        public bool State { get; set; }

        /// <summary>
        /// Valid only for per port statistics alarms.
        /// </summary>
        public StatisticId StatId { get; set; }

        /// <summary>
        /// Valid only for per port statistics alarms.
        /// </summary>
        public byte Count { get; set; }

        #region Constructors

        public AlarmInfo()
        {
        }

        public AlarmInfo(Alarm alarmCode, TaggedLabel entity, bool state, StatisticId statId, byte count)
        {
            Alarm = alarmCode;
            Entity = entity;
            State = state;
            StatId = statId;
            Count = count;
        }

        /// <summary>
        /// Builds the filter state from a message; StatId is set only for statistics alarms and
        /// otherwise keeps its default.
        /// </summary>
        public AlarmInfo(TaggedLabel entity, AlarmInfoBase msg)
        {
            Entity = entity;
            Alarm = (Alarm)msg.AlarmId;
            Count = msg.AlarmCount;
            State = msg.AlarmState;

            if (msg is AlarmInfoStat)
            {
                StatId statId = ((AlarmInfoStat)msg).StatId;
                StatId = StatisticId.FromMsg(statId);
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents the set of alarm filters enabled for a particular port or fan.
    /// </summary>
    public class EntityAlarms
    {
        /// <summary>
        /// One entity with the list of alarm filters that apply to it.
        /// </summary>
        public List<AlarmInfo> Alarms = new List<AlarmInfo>();
        public TaggedLabel Entity = new TaggedLabel();
    }
}
