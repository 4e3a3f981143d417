/*
 * Describes OltHeartbeatRequest.OltHeartbeat to the message framework as a uint field labelled OLT
 * Heartbeat with an empty description; writes go through the property setter, so an equal value
 * raises no change event.
 */
namespace Ixnedex.Host.Messages.Version1
{
    internal class OltHeartbeat_Request_OltHeartbeatFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<uint, OltHeartbeatRequest>
    {
        public OltHeartbeat_Request_OltHeartbeatFieldDescriptor()
            : base("OltHeartbeat", "OLT Heartbeat", "")
        {
        }

        public override uint GetValue(OltHeartbeatRequest parent)
        {
            return parent.OltHeartbeat;
        }

        public override void SetValue(OltHeartbeatRequest parent, uint value)
        {
            parent.OltHeartbeat = value;
        }
    }
}
