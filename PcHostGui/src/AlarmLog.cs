/*
 * Extends the generic event log so that, besides keeping alarm entries, it tracks per entity which
 * alarms and which statistic alarms are currently raised. Each added entry goes to the base log
 * first and is then folded into one of two label-keyed maps, with the entry's state deciding
 * whether the item is added or removed. One lock, taken on the alarm map, guards both maps.
 * Queries build new lists under that lock, so callers can iterate them after the lock is released.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates;
using TaggedLabel = PcHostGui.Templates.TaggedLabel;

namespace PcHostGui
{
  public class AlarmLog : EventLog<AlarmLogEntry>
  {
    /// <summary>
    /// Raised alarm codes per entity; a set can stay present but empty after its last alarm clears.
    /// </summary>
    Dictionary<TaggedLabel, HashSet<Alarm>> alarmsActive;
    Dictionary<TaggedLabel, HashSet<StatisticId>> statsAlarmsActive;

    public AlarmLog()
    {
      alarmsActive = new Dictionary<TaggedLabel, HashSet<Alarm>>();
      statsAlarmsActive = new Dictionary<TaggedLabel, HashSet<StatisticId>>();
    }

    /// <summary>
    /// Adds an alarm to the log.
    /// This can only be done via the event log, because of internal tracking
    /// of which alarms are active or not.
    /// </summary>
    /// <param name="entry">The entry to add</param>
    public override void Add(AlarmLogEntry entry)
    {
      base.Add(entry);
      UpdateAlarmsActive(entry);
    }

    public override void Clear()
    {
      base.Clear();
      lock (alarmsActive)
      {
        alarmsActive.Clear();
        statsAlarmsActive.Clear();
      }
    }

    /// <summary>
    /// Empties only the entry list; the active sets keep their state, so queries still report
    /// alarms raised before this call.
    /// </summary>
    public void ClearOnlyBacklog()
    {
      base.Clear();
    }

    public void ClearActiveAlarms(TaggedLabel lbl)
    {
      lock (alarmsActive)
      {
        alarmsActive.Remove(lbl);
      }
    }

    public void ClearActiveStatAlarms(TaggedLabel lbl)
    {
      lock (alarmsActive)
      {
        statsAlarmsActive.Remove(lbl);
      }
    }

    public List<Alarm> GetActiveAlarms(TaggedLabel entity)
    {
      List<Alarm> al;
      lock (alarmsActive)
      {
        al = new List<Alarm>();
        if (alarmsActive.ContainsKey(entity))
        {
          al.AddRange(alarmsActive[entity]);
          // Uses the default ordering of Alarm; an unknown entity yields an empty list, not null.
          al.Sort();
        }
      }
      return al;
    }

    public List<StatisticId> GetActiveStatAlarms(TaggedLabel entity)
    {
      List<StatisticId> al;
      lock (alarmsActive)
      {
        al = new List<StatisticId>();
        if (statsAlarmsActive.ContainsKey(entity))
        {
          al.AddRange(statsAlarmsActive[entity]);
          // Ordered by Group only, so ids in the same group have no defined order among
          // themselves.
          al.Sort(((s1, s2) => s1.Group.CompareTo(s2.Group)));
        }
      }
      return al;
    }

    public List<TaggedLabel> GetEntitiesWithAnyAlarms()
    {
      List<TaggedLabel> labels;
      lock (alarmsActive)
      {
        labels = new List<TaggedLabel>();

        foreach (TaggedLabel lbl in alarmsActive.Keys)
        {
          // Skips labels whose set has emptied, because UpdateAlarmsActive leaves the key in place
          // when the last alarm is removed.
          if (alarmsActive[lbl].Count > 0)
            labels.Add(lbl);
        }
      }
      return labels;
    }

    public List<TaggedLabel> GetEntitiesWithAnyStatAlarms()
    {
      List<TaggedLabel> labels;
      lock (alarmsActive)
      {
        labels = new List<TaggedLabel>();

        foreach (TaggedLabel lbl in statsAlarmsActive.Keys)
        {
          if (statsAlarmsActive[lbl].Count > 0)
            labels.Add(lbl);
        }
      }
      return labels;
    }

    public List<TaggedLabel> GetEntitiesThatShouldDisplayAlarms()
    {
      List<TaggedLabel> labels;
      lock (alarmsActive)
      {
        labels = new List<TaggedLabel>();

        foreach (TaggedLabel lbl in alarmsActive.Keys)
        {
          HashSet<Alarm> alarms = alarmsActive[lbl];
          // An entity counts only if one of its alarms passes ShouldDisplayAlarm; e.g. under
          // IgnoreUserPortLoSNonZero an ONU user port 3 whose only alarm is LossOfSignal is left
          // out, while port 0 would be listed.
          if (alarms.Any(a => ShouldDisplayAlarm(lbl, a)))
            labels.Add(lbl);
        }

        // Statistic alarms skip the display filter, and a label with entries in both maps is added
        // once per map.
        foreach (TaggedLabel lbl in statsAlarmsActive.Keys)
        {
          if (statsAlarmsActive[lbl].Count > 0)
            labels.Add(lbl);
        }
      }
      return labels;
    }

    private static bool ShouldDisplayAlarm(TaggedLabel lbl, Alarm alarm)
    {
      if (lbl.Type == TaggedLabelType.OnuPort || lbl.Type == TaggedLabelType.Onu)
      {
        // Only LossOfSignal on a user port of an ONU or ONU port is filtered; other alarms and
        // display modes not in the switch reach the final return true.
        if (lbl.PortType == Ixnedex.Utils.Internal.PortType.UserPort &&
            alarm == Alarm.LossOfSignal)
        {
          switch (Settings.Current.AlarmDisplay)
          {
            case Settings.AlarmDisplayMode.IgnoreNone:
              return true;

            case Settings.AlarmDisplayMode.IgnoreUserPortLoS:
              return false;

            case Settings.AlarmDisplayMode.IgnoreUserPortLoSNonZero:
              if (lbl.PortNumber == 0)
                return true;
              else
                return false;
          }
        }
      }
      return true;
    }

    private void UpdateAlarmsActive(AlarmLogEntry entry)
    {
      lock (alarmsActive)
      {
        TaggedLabel entity = entry.Info.Entity;

        // A non-null statistic id routes the entry to the statistic map and its Alarm code is not
        // tracked; otherwise the Alarm code is tracked.
        if (entry.Info.StatId != null)
        {
          if (!statsAlarmsActive.ContainsKey(entity))
            statsAlarmsActive[entity] = new HashSet<StatisticId>();

          // State true raises and false clears; the sets absorb repeated raises and ignore clears
          // of items not present.
          if (entry.Info.State)
          {
            statsAlarmsActive[entity].Add(entry.Info.StatId);
          }
          else
          {
            statsAlarmsActive[entity].Remove(entry.Info.StatId);
          }
        }
        else
        {
          if (!alarmsActive.ContainsKey(entity))
            alarmsActive[entity] = new HashSet<Alarm>();

          if (entry.Info.State)
          {
            alarmsActive[entity].Add(entry.Info.Alarm);
          }
          else
          {
            alarmsActive[entity].Remove(entry.Info.Alarm);
          }
        }
      }
    }
  }
}
