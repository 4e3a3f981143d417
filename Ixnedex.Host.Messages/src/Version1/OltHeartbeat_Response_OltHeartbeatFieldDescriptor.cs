/*
 * Describes OltHeartbeatResponse.OltHeartbeat to the message framework as a uint field labelled
 * OLT Heartbeat with an empty description; writes go through the property setter, so an equal
 * value raises no change event.
 */
namespace Ixnedex.Host.Messages.Version1
{
    internal class OltHeartbeat_Response_OltHeartbeatFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<uint, OltHeartbeatResponse>
    {
        public OltHeartbeat_Response_OltHeartbeatFieldDescriptor()
            : base("OltHeartbeat", "OLT Heartbeat", "")
        {
        }

        public override uint GetValue(OltHeartbeatResponse parent)
        {
            return parent.OltHeartbeat;
        }

        public override void SetValue(OltHeartbeatResponse parent, uint value)
        {
            parent.OltHeartbeat = value;
        }
    }
}
