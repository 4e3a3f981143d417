/*
 * Describes a request for one ONU's capabilities. The constructor fixes the header as a Get
 * request with the TelbezoGetOnuCapabilities ID. onu carries the target MAC address, and the other
 * fields hold the service set, port and queue counts, battery backup and port maps, as laid out by
 * their MessageField attributes. Each CliPrintoutIsOnelinePrefix field is followed by a
 * CliPrintoutIsOnelinePostfix field, so GE with FE, POTS with E1, and the up and down queue counts
 * are paired in the printout.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;
using MiroRa;

namespace OltMessages
{
    #region HostIfGetTelbezoOnuCapabilities
    public class HostIfGetTelbezoOnuCapabilities : AutoPackMessage
    {
        /// <summary>
        /// Setting the type here makes each new instance a Get request; the class has no Set form.
        /// </summary>
        public HostIfGetTelbezoOnuCapabilities()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetOnuCapabilities);
        }

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public MacAddress onu = MacAddress.Default;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public TelbezoServicesSupported services;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public byte numGePorts;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePostfix)]
        public byte numFePorts;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public byte numPotsPorts;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePostfix)]
        public byte numE1Ports;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public byte numUpstreamQueues;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePostfix)]
        public byte numQueuesPerPortUpMax;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public byte numDownstreamQueues;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePostfix)]
        public byte numQueuesPerPortDnMax;
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public TelbezoBatteryBackup batteryBackup;
        /// <summary>
        /// Both port maps are fixed eight-byte buffers, all zero in a fresh instance.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte[] gePortMap = new byte[8];
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte[] fePortMap = new byte[8];
    }
    #endregion
}
