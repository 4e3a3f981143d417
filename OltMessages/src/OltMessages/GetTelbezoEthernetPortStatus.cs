/*
 * Reads the link, flow-control, PHY and auto-negotiation status of one ONU Ethernet port,
 * addressed by a port label. Two variable lists of auto-negotiation modes follow the scalar
 * fields, and each list is preceded by a byte tagged as a count.
 */
using System;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class GetTelbezoEthernetPortStatus : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetEthPortStatus);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public PortLabel onuPort = PortLabel.Default;

        [MessageField(PackAttributes.Data)]
        public byte linked;

        [MessageField(PackAttributes.Data)]
        public TelbezoFlowControlModes flowControl;

        [MessageField(PackAttributes.Data)]
        public byte phyState;

        [MessageField(PackAttributes.Data)]
        public byte autoNegoState;

        /// <summary>
        /// Tagged Data and Count and placed directly before the ability array. Both start empty, so
        /// a fresh instance has a count of 0 and no entries.
        /// </summary>
        [MessageField(PackAttributes.Data | PackAttributes.Count)]
        public byte abilityCount;

        [MessageField(PackAttributes.Data)]
        public OamAutoNegoModes[] ability = new OamAutoNegoModes[0];

        [MessageField(PackAttributes.Data | PackAttributes.Count)]
        public byte advertCount;

        [MessageField(PackAttributes.Data)]
        public OamAutoNegoModes[] advertised = new OamAutoNegoModes[0];
    }
}
