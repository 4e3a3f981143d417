/*
 * Holds one statistic as a 64-bit value paired with an identifier; the second constructor fills in
 * that identifier's group-and-id and flags.
 */
using AutoPacker;

namespace OltMessages
{
    public class StatisticsField : AutoPackMessage
	{
        [MessageField((PackAttributes)0x80)]
        public ulong val;

        [MessageField((PackAttributes)0x20BE)]
        public StatisticsIdentifier id = new StatisticsIdentifier();

        public StatisticsField()
        { }

        public StatisticsField(StatsGrpAndId grpAndId, StatsFlags flags)
        {
            id.flags = flags;
            id.grpAndId = grpAndId;
        }
    }
    
}
