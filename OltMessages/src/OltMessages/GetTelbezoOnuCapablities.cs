/*
 * Describes a Get request for one ONU's capabilities. The ONU is named by its MAC as the entity,
 * and the Data fields hold the reported services, port counts, port maps, queue limits and battery
 * backup value.
 */
using System;
using AutoPacker;
using Utilities;
using MiroRa;

namespace OltMessages
{
    /// <summary>
    /// Reads ONU capabilities. The two port maps are fixed at 8 bytes each and sit between the port
    /// counts and the POTS count.
    /// </summary>
    public class GetTelbezoOnuCapablities : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            // No constructor in this class sets a type, so this call is what gives the message its
            // Get type and capabilities id.
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetOnuCapabilities);
        }

        /// <summary>
        /// Holds MacAddress.Default until assigned, which picks the ONU being asked.
        /// </summary>
        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.Data)]
        public TelbezoServicesSupported services;

        /// <summary>
        /// Each count is a single byte, so it ranges from 0 to 255.
        /// </summary>
        [MessageField(PackAttributes.Data)]
        public byte			numGePorts;

        [MessageField(PackAttributes.Data)]
        public byte			numFePorts;

        [MessageField(PackAttributes.Data)]
        public Byte[] gePortMap = new Byte[8];

        [MessageField(PackAttributes.Data)]
        public Byte[] fePortMap = new Byte[8];

        [MessageField(PackAttributes.Data)]
        public byte			numPotsPorts;

        [MessageField(PackAttributes.Data)]
        public byte			numE1Ports;

        [MessageField(PackAttributes.Data)]
        public byte			numUpstreamQueues;

        [MessageField(PackAttributes.Data)]
        public byte			numQueuesPerPortUpMax;

        [MessageField(PackAttributes.Data)]
        public byte			numDownstreamQueues;

        [MessageField(PackAttributes.Data)]
        public byte			numQueuesPerPortDnMax;

        [MessageField(PackAttributes.Data)]
        public byte			batteryBackup;
    }
}
