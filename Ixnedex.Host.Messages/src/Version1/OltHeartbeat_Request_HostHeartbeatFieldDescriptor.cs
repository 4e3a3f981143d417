/*
 * Describes OltHeartbeatRequest.HostHeartbeat to the message framework as a uint field labelled
 * Host Heartbeat with an empty description; writes go through the property setter, so an equal
 * value raises no change event.
 */
namespace Ixnedex.Host.Messages.Version1
{
    internal class OltHeartbeat_Request_HostHeartbeatFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<uint, OltHeartbeatRequest>
    {
        public OltHeartbeat_Request_HostHeartbeatFieldDescriptor()
            : base("HostHeartbeat", "Host Heartbeat", "")
        {
        }

        public override uint GetValue(OltHeartbeatRequest parent)
        {
            return parent.HostHeartbeat;
        }

        public override void SetValue(OltHeartbeatRequest parent, uint value)
        {
            parent.HostHeartbeat = value;
        }
    }
}
