/*
 * Carries one Ethernet frame to be sent on the link given by llidToSendOn, with both fields packed
 * by AutoPacker according to their attributes; call SetToGetMessage before sending to stamp the
 * get type and the transmit-frame id.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class EthernetFrameMessage : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.PackEvenIfZero | PackAttributes.PackNotFirst)]
        public MacAddress llidToSendOn = MacAddress.Default;
        [MessageField(PackAttributes.PackEvenIfZero | PackAttributes.PackNotFirst)]
        public byte[] frameBytes = new byte[64];

        public EthernetFrameMessage(MacAddress linkToSendFrameOn)
            : base()
        {
            this.llidToSendOn = linkToSendFrameOn;
        }
        public EthernetFrameMessage()
            : base()
        {
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.TransmitEthernetFrame);
        }
    }
}
