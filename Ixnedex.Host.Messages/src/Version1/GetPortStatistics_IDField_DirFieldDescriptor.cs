/*
 * Exposes the Direction ID field of both the GetPortStatistics request and response, so the
 * framework can read and set it on either.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetPortStatistics_IDField_DirFieldDescriptor : FieldDescriptor<Direction, GetPortStatisticsRequest, GetPortStatisticsResponse>
    {
        public GetPortStatistics_IDField_DirFieldDescriptor()
            : base("Dir", "Dir", "Direction")
        {
        }

        public override Direction GetValue(GetPortStatisticsRequest parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetPortStatisticsRequest parent, Direction value)
        {
            parent.Dir = value;
        }

        /// <summary>
        /// On the response, setting the same direction raises no PropertyChanged. The value goes on
        /// the wire as a single byte, and a new response starts at Upstream.
        /// </summary>
        public override Direction GetValue(GetPortStatisticsResponse parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetPortStatisticsResponse parent, Direction value)
        {
            parent.Dir = value;
        }
    }
}
