/*
 * Builds a statistics report request for one entity, which by default is a logical link labelled
 * with MAC address zero. Callers list statistics with AddStat or AddStatGroup before sending, and
 * GetStat then looks up values in that same array by group and id. Both constructors set the Get
 * type, so no further type call is required.
 */
using System;
using Utilities;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfStatisticsReport : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.OnuEntity)]
        public TaggedLabel entity = new OltTaggedLogicalLinkLabel(new MacAddress(0));

        [MessageField(PackAttributes.Data | PackAttributes.Array | PackAttributes.GetRequest)]
        public StatisticsField[] statFields = new StatisticsField[0];

        public HostIfStatisticsReport()
            : base()
        {
            SetToGetMessage();
        }

        public HostIfStatisticsReport(TaggedLabel entity)
            : base()
        {
            this.entity = entity;
            SetToGetMessage();
        }

        /// <summary>
        /// Grows the array by one on every call, copying the old entries and appending the new
        /// field last. A null array is treated as empty, so the first add gives a one-element
        /// array.
        /// </summary>
        public void AddStat(StatsGrpAndId grpAndId, StatsFlags flags)
        {
            StatisticsField[] newFields;
            if (statFields == null)
            {
                newFields = new StatisticsField[] { new StatisticsField(grpAndId, flags) };
            }
            else
            {
                newFields = new StatisticsField[statFields.Length + 1];

                for (int ii = 0; ii < statFields.Length; ii++)
                {
                    newFields[ii] = statFields[ii];
                }

                newFields[newFields.Length - 1] = new StatisticsField(grpAndId, flags);
            }

            statFields = newFields;
        }

        public UInt64 GetStat(StatsGrpAndId grpAndId)
        {
            foreach (StatisticsField field in this.statFields)
            {
                if (field.id.grpAndId == grpAndId)
                {
                    return field.val;
                }
            }
            // Reached when no field matches, including when the id was never added.
            throw new Exception("Statistic does not exist in our list");
        }

        public void AddStatGroup(StatsGrp group, StatsFlags flags)
        {
            foreach(StatsGrpAndId fieldId in GetGroupIds(group))
            {
                AddStat(fieldId, flags);
            }
        }

        /// <summary>
        /// Treats the group number shifted left by 8 as the start of a 256-value id range: for
        /// group 3 the bounds are 768 and 1023. The comparisons are strict, so only enum values 769
        /// through 1022 are returned, and neither bound is included.
        /// </summary>
        public StatsGrpAndId[] GetGroupIds(StatsGrp group)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            uint lowerRange = ((uint)group) << 8;
            uint higherRange = (((uint)group) << 8) + 255;
            StatsGrpAndId lowerGrpAndId = (StatsGrpAndId)lowerRange;
            StatsGrpAndId higherGrpAndId = (StatsGrpAndId)higherRange;

            foreach (StatsGrpAndId testId in Enum.GetValues(typeof(StatsGrpAndId)))
            {
                if ((uint)testId > (uint)lowerGrpAndId && (uint)testId < (uint)higherGrpAndId)
                {
                    al.Add(testId);
                }
            }

            return (StatsGrpAndId[])al.ToArray(typeof(StatsGrpAndId));
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.StatsReport);
        }
    }
}
