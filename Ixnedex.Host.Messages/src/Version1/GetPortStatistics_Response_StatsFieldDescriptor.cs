/*
 * Gives the framework access to the response-only Stats body of GetPortStatistics, a
 * PortStatisticsParams packed as 192 bytes.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetPortStatistics_Response_StatsFieldDescriptor : FieldDescriptor<PortStatisticsParams, GetPortStatisticsResponse>
    {
        public GetPortStatistics_Response_StatsFieldDescriptor()
            : base("Stats", "Stats", "Statistics body")
        {
        }

        public override PortStatisticsParams GetValue(GetPortStatisticsResponse parent)
        {
            return parent.Stats;
        }

        /// <summary>
        /// The response setter throws ArgumentNullException on null, and reassigning the same
        /// instance raises no change event.
        /// </summary>
        public override void SetValue(GetPortStatisticsResponse parent, PortStatisticsParams value)
        {
            parent.Stats = value;
        }
    }
}
