/*
 * Exposes the OltPort ID field, a PortLabel, on both the GetPortStatistics request and response,
 * so the framework can read and set it generically.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetPortStatistics_IDField_OltPortFieldDescriptor : FieldDescriptor<PortLabel, GetPortStatisticsRequest, GetPortStatisticsResponse>
    {
        public GetPortStatistics_IDField_OltPortFieldDescriptor()
            : base("OltPort", "OLT Port", "Port to manage")
        {
        }

        public override PortLabel GetValue(GetPortStatisticsRequest parent)
        {
            return parent.OltPort;
        }

        public override void SetValue(GetPortStatisticsRequest parent, PortLabel value)
        {
            parent.OltPort = value;
        }

        public override PortLabel GetValue(GetPortStatisticsResponse parent)
        {
            return parent.OltPort;
        }

        /// <summary>
        /// The response setter throws ArgumentNullException on null and does nothing when given the
        /// same instance; the label packs into 8 bytes.
        /// </summary>
        public override void SetValue(GetPortStatisticsResponse parent, PortLabel value)
        {
            parent.OltPort = value;
        }
    }
}
