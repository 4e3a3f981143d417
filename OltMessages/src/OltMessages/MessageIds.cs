/*
 * Declares port messages. HostIfPort carries a port's speed, duplex, flow control, negotiation,
 * status, link state, MDI and FEC settings, and its SetTo methods switch it between get and set
 * requests. HostIfDisablePort and HostIfEnablePort carry only a port label and fix their type and
 * id in the constructor.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfPort : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel port = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedByte)]
        public PortSpeed speed;

        [MessageField(PackAttributes.UnsignedByte)]
        public PortDuplex duplex;

        [MessageField(PackAttributes.UnsignedByte)]
        public PortFlowControl flowControl;

        [MessageField(PackAttributes.UnsignedByte)]
        public PortNegotiation autoNegotiation;

        /// <summary>
        /// A packed byte, so removing it would shift every later field by one byte.
        /// </summary>
        [MessageField(PackAttributes.UnsignedByte)]
        public byte reserved;

        /// <summary>
        /// Both status fields are marked NonZeroStuff, unlike the settings above them.
        /// </summary>
        [MessageField(PackAttributes.NonZeroStuff | PackAttributes.UnsignedInteger)]
        public PortStatus portStatus;

        [MessageField(PackAttributes.NonZeroStuff | PackAttributes.UnsignedByte)]
        public PortLinkStatus linkUpDown;

        /// <summary>
        /// Each of the last three bytes carries MessageContinueOnlyIfDataLeft(1), so mdiMode and
        /// both FEC modes sit after the always-present fields.
        /// </summary>
        [MessageField(PackAttributes.UnsignedByte)]
        [MessageContinueOnlyIfDataLeft(1)]
        public PortMdiMode mdiMode;

        [MessageField(PackAttributes.UnsignedByte)]
        [MessageContinueOnlyIfDataLeft(1)]
        public PortFecMode upstreamFec;

        [MessageField(PackAttributes.UnsignedByte)]
        [MessageContinueOnlyIfDataLeft(1)]
        public PortFecMode downstreamFec;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetPort);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetPort);
        }
    }

    public class HostIfDisablePort : AutoPackMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel port = PortLabel.Default;

        public HostIfDisablePort()
        {
            // Disable uses IndicationNeedingAuthentication, while enable below uses plain
            // Indication.
            SetType(MessageTypes.IndicationNeedingAuthentication, MessageIds.DisablePort);
        }
    }

    public class HostIfEnablePort : AutoPackMessage
    {
        [MessageFieldAttribute(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel port = PortLabel.Default;

        public HostIfEnablePort()
        {
            SetType(MessageTypes.Indication, MessageIds.EnablePort);
        }
    }
}
