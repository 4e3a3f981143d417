/*
 * Gets or sets statistics alarm information for one tagged entity through the AutoPackMessage
 * base. target and id select the statistic, and info holds the alarm settings, which start as a
 * StatsAlarmInfoNone.
 */
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfAlarmInfoStatistics : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetStatisticsAlarmsInfo);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetStatisticsAlarmsInfo);
        }

        [MessageField(PackAttributes.ComparisonHard)]
        public TaggedLabel target = OnuTaggedLogicalLinkLabel.Default;
        [MessageField(PackAttributes.ComparisonHard)]
        public StatisticsIdentifier id = new StatisticsIdentifier();
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public StatsAlarmInfoBase info = new StatsAlarmInfoNone();
    }
}
