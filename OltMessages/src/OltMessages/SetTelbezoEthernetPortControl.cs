/*
 * Sets flow control, auto-negotiation, an auto-negotiation restart and the PHY admin state for one
 * ONU port.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class SetTelbezoEthernetPortControl : AutoPackMessage, ISetMessage
    {
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.TelbezoSetEthPort);
        }

        /// <summary>
        /// Has no initializer, so this is null until a label such as TelbezoPortLabel20 is
        /// assigned.
        /// </summary>
        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data)]
        public TelbezoFlowControlModes flowControl;

        [MessageField(PackAttributes.Data)]
        public byte autoNegoState;

        [MessageField(PackAttributes.Data)]
        public byte restartAutoNego;

        [MessageField(PackAttributes.Data)]
        public byte phyAdminState;
    }
}
