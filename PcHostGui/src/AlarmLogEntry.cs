/*
 * Wraps an alarm's details in an AlarmInfo, plus a WasAutonomous flag, as an event-log entry.
 * Constructors either build the AlarmInfo from its parts or take one ready-made; those given a
 * time pass it to the base entry, the others use the base's parameterless constructor.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates;
using TaggedLabel = PcHostGui.Templates.TaggedLabel;

namespace PcHostGui
{
  public class AlarmLogEntry : EventLogEntryBase
  {
    /// <summary>
    /// AlarmLog reads Entity, State, StatId and Alarm from this to update its active sets.
    /// </summary>
    public AlarmInfo Info { get; set; }
    public bool WasAutonomous { get; set; }

    public AlarmLogEntry(Alarm alarmCode, TaggedLabel entity, bool state, StatisticId statId, byte count, bool wasAutonomous)
    {
      Info = new AlarmInfo(alarmCode, entity, state, statId, count);
      WasAutonomous = wasAutonomous;
    }

    public AlarmLogEntry(Alarm alarmCode, TaggedLabel entity, bool state, StatisticId statId, byte count, bool wasAutonomous, System.DateTime time)
      : base(time)
    {
      Info = new AlarmInfo(alarmCode, entity, state, statId, count);
      WasAutonomous = wasAutonomous;
    }

    public AlarmLogEntry(AlarmInfo info, bool wasAutonomous)
    {
      Info = info;
      WasAutonomous = wasAutonomous;
    }

    public AlarmLogEntry(AlarmInfo info, bool wasAutonomous, System.DateTime time)
      : base(time)
    {
      Info = info;
      WasAutonomous = wasAutonomous;
    }
  }
}
