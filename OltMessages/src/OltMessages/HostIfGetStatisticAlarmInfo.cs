/*
 * Get and Set messages for one statistics alarm on a tagged logical link. Both share the same
 * three fields: the target label, the StatisticsIdentifier that selects the statistic, and the
 * alarm data. Unlike most messages here, each class fixes its type and id in its constructor and
 * offers no SetTo methods.
 */
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
public class HostIfGetStatisticAlarmInfo : AutoPackMessage
{
    public HostIfGetStatisticAlarmInfo()
    {
        SetType(MessageTypes.Get, MessageIds.GetStatisticsAlarmsInfo);
    }

    /// <summary>
    /// Declared as TaggedLabel, so any TaggedLabel can be assigned in place of the ONU logical-link
    /// default.
    /// </summary>
    [MessageField(MessageFieldAttribute.TaggedLogicalLink)]
    public TaggedLabel target = OnuTaggedLogicalLinkLabel.Default;
    [MessageField(MessageFieldAttribute.StatisticsIdentifier)]
    public StatisticsIdentifier id = new StatisticsIdentifier();
    /// <summary>
    /// Typed as the StatsAlarmInfoBase base class so any subclass can be assigned. It defaults to a
    /// new StatsAlarmInfoNone instance.
    /// </summary>
    [MessageField(MessageFieldAttribute.StatsAlarmInfoBase)]
    public StatsAlarmInfoBase info = new StatsAlarmInfoNone();
}

/// <summary>
/// Host tells OLT to set the data for a specific statistics alarm for a given link.
/// </summary>
public class HostIfSetStatisticAlarmInfo : AutoPackMessage
{
    public HostIfSetStatisticAlarmInfo()
    {
        SetType(MessageTypes.Set, MessageIds.SetStatisticsAlarmsInfo);
    }

    [MessageField(MessageFieldAttribute.TaggedLogicalLink)]
    public TaggedLabel target = OnuTaggedLogicalLinkLabel.Default;
    [MessageField(MessageFieldAttribute.StatisticsIdentifier)]
    public StatisticsIdentifier id = new StatisticsIdentifier();
    [MessageField(MessageFieldAttribute.StatsAlarmInfoBase)]
    public StatsAlarmInfoBase info = new StatsAlarmInfoNone();
}
}
