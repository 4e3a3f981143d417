/*
 * Describes OltHeartbeatResponse.HostHeartbeat to the message framework as a uint field labelled
 * Host Heartbeat with an empty description; writes go through the property setter, so an equal
 * value raises no change event.
 */
namespace Ixnedex.Host.Messages.Version1
{
    internal class OltHeartbeat_Response_HostHeartbeatFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<uint, OltHeartbeatResponse>
    {
        public OltHeartbeat_Response_HostHeartbeatFieldDescriptor()
            : base("HostHeartbeat", "Host Heartbeat", "")
        {
        }

        public override uint GetValue(OltHeartbeatResponse parent)
        {
            return parent.HostHeartbeat;
        }

        public override void SetValue(OltHeartbeatResponse parent, uint value)
        {
            parent.HostHeartbeat = value;
        }
    }
}
