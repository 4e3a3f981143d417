/*
 * Describes message 145 to the message framework. The descriptor ties the request and response
 * types to their names, the Statistics category and their field lists. Four field descriptors each
 * read and write one property by name. Target and Dir are ID fields present on both request and
 * response, so their descriptors accept either parent type, while StatsCount and Stats exist only
 * on the response. StatsCount has no setter because its value comes from the length of Stats, and
 * the Stats descriptor points to it as the list's count field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetQueueStatisticsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers both message types under ID 145, the same value that GetQueueStatisticsRequest
        /// and GetQueueStatisticsResponse report as their MessageID.
        /// </summary>
        public GetQueueStatisticsDescriptor()
            : base(typeof(GetQueueStatisticsRequest), typeof(GetQueueStatisticsResponse), 145, "GetQueueStatistics", "Get Queue Statistics", "ONU queue statistics", Categories.Statistics)
        {
        }

        /// <summary>
        /// Neither side has converters. Each read returns a fresh empty array rather than null, so
        /// callers can enumerate it without a check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// ID fields come first, then the response-only fields. Every call builds new descriptor
        /// instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetQueueStatistics_IDField_TargetFieldDescriptor(), 
                new GetQueueStatistics_IDField_DirFieldDescriptor(), 
                new GetQueueStatistics_Response_StatsCountFieldDescriptor(), 
                new GetQueueStatistics_Response_StatsFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetQueueStatistics_IDField_TargetFieldDescriptor(), 
                new GetQueueStatistics_IDField_DirFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The request carries only the two ID fields, matching the two bytes its Pack writes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetQueueStatistics_IDField_TargetFieldDescriptor(), 
                new GetQueueStatistics_IDField_DirFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The order follows the response's Pack order: Target, Dir, StatsCount, then the Stats
        /// entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetQueueStatistics_IDField_TargetFieldDescriptor(), 
                new GetQueueStatistics_IDField_DirFieldDescriptor(), 
                new GetQueueStatistics_Response_StatsCountFieldDescriptor(), 
                new GetQueueStatistics_Response_StatsFieldDescriptor(), 
            };
        }
    }

    /// <summary>
    /// Gets and sets Target on either a request or a response, through the overload that matches
    /// the parent type.
    /// </summary>
    internal class GetQueueStatistics_IDField_TargetFieldDescriptor : FieldDescriptor<Structures.TaggedLabel, GetQueueStatisticsRequest, GetQueueStatisticsResponse>
    {
        public GetQueueStatistics_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "ONU port or ONU link to read statistics on")
        {
        }

        public override Structures.TaggedLabel GetValue(GetQueueStatisticsRequest parent) { return parent.Target; }
        public override void SetValue(GetQueueStatisticsRequest parent, Structures.TaggedLabel value) { parent.Target = value; }
        public override Structures.TaggedLabel GetValue(GetQueueStatisticsResponse parent) { return parent.Target; }
        public override void SetValue(GetQueueStatisticsResponse parent, Structures.TaggedLabel value) { parent.Target = value; }
    }

    internal class GetQueueStatistics_IDField_DirFieldDescriptor : FieldDescriptor<Structures.Direction, GetQueueStatisticsRequest, GetQueueStatisticsResponse>
    {
        public GetQueueStatistics_IDField_DirFieldDescriptor()
            : base("Dir", "Dir", "Direction")
        {
        }

        public override Structures.Direction GetValue(GetQueueStatisticsRequest parent) { return parent.Dir; }
        public override void SetValue(GetQueueStatisticsRequest parent, Structures.Direction value) { parent.Dir = value; }
        public override Structures.Direction GetValue(GetQueueStatisticsResponse parent) { return parent.Dir; }
        public override void SetValue(GetQueueStatisticsResponse parent, Structures.Direction value) { parent.Dir = value; }
    }

    internal class GetQueueStatistics_Response_StatsCountFieldDescriptor : FieldDescriptor<byte, GetQueueStatisticsResponse>
    {
        public GetQueueStatistics_Response_StatsCountFieldDescriptor()
            : base("StatsCount", "Stats Count", "Number of elements in Stats")
        {
        }

        /// <summary>
        /// Read-only, because the count is computed from Stats.Count and changes only when the list
        /// is edited.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetQueueStatisticsResponse parent) { return parent.StatsCount; }
    }

    internal class GetQueueStatistics_Response_StatsFieldDescriptor : FieldDescriptor<BoundedList<Structures.QueueStatistics>, GetQueueStatisticsResponse>
    {
        public GetQueueStatistics_Response_StatsFieldDescriptor()
            : base("Stats", "Stats", "Statistics body (per Q)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Names StatsCount as the field that holds this list's length; the other arguments are
            // left null.
            return new ListFieldInfo<Structures.QueueStatistics>(null, null, new GetQueueStatistics_Response_StatsCountFieldDescriptor(), null);
        }

        public override BoundedList<Structures.QueueStatistics> GetValue(GetQueueStatisticsResponse parent) { return parent.Stats; }
        public override void SetValue(GetQueueStatisticsResponse parent, BoundedList<Structures.QueueStatistics> value) { parent.Stats = value; }
    }
}
