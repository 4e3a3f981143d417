/*
 * Shares an ONU port label and a 16-bit settings word across frame-forwarding messages. The base
 * class sets no type; the ARP replication subclass adds the get and set message ids.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class OnuFrameForwardingBase : AutoPackMessage
    {
        [MessageField(PackAttributes.OnuEntity)]
        public PortLabel onuPort = PortLabel.Default;

        [MessageField(PackAttributes.Data)]
        public ushort settings;
    }

    public class OnuArpReplication : OnuFrameForwardingBase, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOnuArpReplication);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOnuArpReplication);
        }
    }
}
