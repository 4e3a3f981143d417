/*
 * Gets or sets a strip-VLAN byte for one ONU port using the multicast stripping ids, with a
 * reserved byte packed before it.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class TelbezoPortVlanStripping : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetPortMulticastStripping);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.TelbezoSetPortMulticastStripping);
        }

        /// <summary>
        /// Null until a port label is assigned.
        /// </summary>
        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data)]
        public byte reserved;

        [MessageField(PackAttributes.Data)]
        public byte stripVlan;
    }
}
