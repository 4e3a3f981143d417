/*
 * Registers the GetPortStatistics message, binding the request and response types to message ID 58
 * and grouping them under statistics. It offers no converters. OltPort and Dir are ID fields
 * shared by both sides, and Stats is found only in the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetPortStatisticsDescriptor : MessageDescriptor
    {
        public GetPortStatisticsDescriptor()
            : base(typeof(GetPortStatisticsRequest),
            typeof(GetPortStatisticsResponse),
            58,
            "GetPortStatistics",
            "Get Port Statistics",
            "Get port statistics",
            Categories.Statistics)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Returns empty arrays rather than null, so callers can enumerate the converters
                // without a null check.
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// The order OltPort, Dir, Stats matches the order in which GetPortStatisticsResponse packs
        /// them: 8 + 1 + 192 bytes, 201 in all.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetPortStatistics_IDField_OltPortFieldDescriptor(),
                new GetPortStatistics_IDField_DirFieldDescriptor(),
                new GetPortStatistics_Response_StatsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetPortStatistics_IDField_OltPortFieldDescriptor(),
                new GetPortStatistics_IDField_DirFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetPortStatistics_IDField_OltPortFieldDescriptor(),
                new GetPortStatistics_IDField_DirFieldDescriptor()
            };
        }

        /// <summary>
        /// The request fields are just the two IDs; the response echoes them and adds Stats.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetPortStatistics_IDField_OltPortFieldDescriptor(),
                new GetPortStatistics_IDField_DirFieldDescriptor(),
                new GetPortStatistics_Response_StatsFieldDescriptor()
            };
        }
    }
}
