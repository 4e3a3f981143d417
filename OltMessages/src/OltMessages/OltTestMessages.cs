/*
 * Message layouts for loopback testing, packed by AutoPacker from MessageField attributes. The
 * integrated test query marks location, port-or-link label and send parameters as INPUT and result
 * counters as OUTPUT. The loopback message takes an enable or disable type and id, and the timeout
 * message a get or set type and id, each from its own setter call.
 */
using System;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// All five fields carry NETWORK_BYTE_ORDER; the test message embeds this object as its send
    /// field.
    /// </summary>
    public class IntegratedLoopbackSend : AutoPackable
    {
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 numberOfFrames;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 payloadLength;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public PayloadTypes payloadType;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public LoopbackOptions options;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public VlanTag vlan = new VlanTag();

        public IntegratedLoopbackSend(UInt16 numberOfFrames, UInt16 payloadLength, PayloadTypes payloadType, VlanTag vlan, LoopbackOptions options)
        {
            this.numberOfFrames = numberOfFrames;
            this.payloadLength = payloadLength;
            this.payloadType = payloadType;
            this.vlan = vlan;
            this.options = options;

        }

        /// <summary>
        /// Leaves counts and types at zero defaults and keeps the initial VlanTag;
        /// HostIfIntegratedLoopbackTest creates its send field this way.
        /// </summary>
        public IntegratedLoopbackSend()
        {

        }
    }
    /// <summary>
    /// Six 16-bit counters in network byte order; the test message holds this as its OUTPUT field.
    /// </summary>
    public class IntegratedLoopbackRecieve : AutoPackable
    {
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 framesSent;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 framesReceived;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 corrupedFrames;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 minDelay;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 maxDelay;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER)]
        public UInt16 avgDelay;
    }
    public class HostIfIntegratedLoopbackTest : AutoPackMessage
    {
        public HostIfIntegratedLoopbackTest()
        {
            // The type and id are fixed here as a QUERY with LoopbackTestCommand, and the class
            // has no other setter.
            this.SetType(MessageTypes.QUERY, MessageIds.LoopbackTestCommand);
        }
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.INPUT)]
        public LoopbackLocation loc;
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.INPUT)]
        public TaggedLabel portOrLink = new OltTaggedLogicalLinkLabel(MacAddress.Default);
        [MessageField(PackAttributes.INPUT)]
        public IntegratedLoopbackSend send = new IntegratedLoopbackSend();
        [MessageField(PackAttributes.OUTPUT)]
        public IntegratedLoopbackRecieve recieve = new IntegratedLoopbackRecieve();

        
    }

    /// <summary>
    /// No constructor sets a type, so the type and id come only from SetToEnableMessage or
    /// SetToDisableMessage.
    /// </summary>
    public class HostIfLoopback : AutoPackMessage, IEnableMessage, IDisableMessage
    {

        public void SetToDisableMessage()
        {
            SetType(MessageTypes.DISABLE, MessageIds.DisableLoopback);

        }
        public void SetToEnableMessage()
        {
            SetType(MessageTypes.ENABLE, MessageIds.EnableLoopback);
        }
        [MessageField(PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.INPUT)]
        public TaggedLabel portOrLink = new OltTaggedLogicalLinkLabel(MacAddress.Default);
        /// <summary>
        /// Defaults to MAC location and DownToUp direction, both flagged HAS_DEFAULT_VALUE.
        /// </summary>
        [MessageField(PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.HAS_DEFAULT_VALUE)]
        public LoopbackLocation loc = LoopbackLocation.MAC;
        [MessageField(PackAttributes.INPUT | PackAttributes.NETWORK_BYTE_ORDER | PackAttributes.HAS_DEFAULT_VALUE)]
        public LoopbackDirection dir = LoopbackDirection.DownToUp;
    }

    /// <summary>
    /// The same timeout field is flagged INPUT and OUTPUT, so one instance serves as a set or a
    /// get, depending on which setter is called.
    /// </summary>
    public class HostIfLoopbackTimeout : AutoPackMessage, ISetMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.QUERY, MessageIds.GetLoopbackTimeout);
        }
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET, MessageIds.SetLoopbackTimeout);
        }
        [MessageField(PackAttributes.INPUT | PackAttributes.OUTPUT)]
        public UInt16 timeout;
    }
}
