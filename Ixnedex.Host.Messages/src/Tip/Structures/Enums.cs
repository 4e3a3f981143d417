/*
 * Describes two enumerations to the framework, giving each member a name, display name,
 * description and numeric value. Telbezo21IadPortServiceState is backed by uint and has four
 * values, 0 to 3. Alarm is backed by byte and its codes are sparse, running from 16 to 165 with
 * gaps, so not every byte in that range has an entry. Entries are yielded in ascending order of
 * value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Each entry's value is cast to uint to match the second type argument, the underlying type
    /// this descriptor declares.
    /// </summary>
    class Telbezo21IadPortServiceStateDescriptor : EnumDescriptor<Telbezo21IadPortServiceState, uint>
    {
        public Telbezo21IadPortServiceStateDescriptor()
            : base(
                "Telbezo21IadPortServiceState",
                "TELBEZO 2.1 IAD Port Service State",
                "TELBEZO 2.1 IAD Port Service State",
                Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Values 0 to 2 are the three ways service ends, per their descriptions: local disable,
        /// remote down command, or fault. Value 3 is normal service.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            yield return new EnumEntryDescriptor<uint>("EndLocal", "End Local", "Local end terminates service, caused by 'user disable port'", (uint)0);
            yield return new EnumEntryDescriptor<uint>("EndRemote", "End Remote", "Remote and terminates service, caused by 'MGC sends down command'", (uint)1);
            yield return new EnumEntryDescriptor<uint>("EndAuto", "End Auto", "Automatically terminate service, caused by MGC fault", (uint)2);
            yield return new EnumEntryDescriptor<uint>("Normal", "Normal", "Normal service normal", (uint)3);
        }
    }

    /// <summary>
    /// Byte-backed, so every code must fit in 0 to 255. AlarmInfoBaseDescriptor uses these values
    /// to choose a substructure.
    /// </summary>
    class AlarmDescriptor : EnumDescriptor<Alarm, byte>
    {
        public AlarmDescriptor()
            : base(
                "Alarm",
                "Alarm",
                "Alarm ID codes",
                Categories.Alarms, false)
        {
        }

        /// <summary>
        /// Codes fall into clusters: 16 to 28 for link and signal faults, 32 and 33 for port
        /// conditions, 64 to 66 for dying gasp and power, 96 and 98 for critical events, and 128
        /// upward for other events and device alarms.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Numbers such as 20, 22 and 24 are skipped, so a received byte with one of those
            // values has no named entry here.
            yield return new EnumEntryDescriptor<byte>("StandardLinkFault", "Standard Link Fault", "Standard Link Fault", (byte)16);
            yield return new EnumEntryDescriptor<byte>("LossOfSignal", "Loss Of Signal", "Loss of Signal", (byte)17);
            yield return new EnumEntryDescriptor<byte>("TransmitFail", "Transmit Fail", "Transmit Fail", (byte)18);
            yield return new EnumEntryDescriptor<byte>("TransmitDegrade", "Transmit Degrade", "Transmit Degrade", (byte)19);
            yield return new EnumEntryDescriptor<byte>("MacLearningOverflow", "MAC Learning Overflow", "MAC Learning Overflow", (byte)21);
            yield return new EnumEntryDescriptor<byte>("ReportTimeout", "Report Timeout", "Report Timeout", (byte)23);
            yield return new EnumEntryDescriptor<byte>("OamKeepaliveTimeout", "Oam Keepalive Timeout", "OAM Keepalive Timeout", (byte)25);
            yield return new EnumEntryDescriptor<byte>("KeyExchangeFailure", "Key Exchange Failure", "Key Exchange Failure", (byte)26);
            yield return new EnumEntryDescriptor<byte>("AutoNegotiationFailure", "Auto Negotiation Failure", "Auto-negotiation Failure", (byte)27);
            // Entries whose descriptions mention GPIO (28, 66, 98 and 130) are the external
            // counterparts of the standard entries near them.
            yield return new EnumEntryDescriptor<byte>("ExternalLinkFault", "External Link Fault", "External Link Fault (GPIO)", (byte)28);
            yield return new EnumEntryDescriptor<byte>("Loopback", "Loopback", "Loopback", (byte)32);
            yield return new EnumEntryDescriptor<byte>("PortDisabled", "Port Disabled", "Por tDisabled", (byte)33);
            // Dying gasp and power entries start at 64, leaving 34 to 63 without names.
            yield return new EnumEntryDescriptor<byte>("StandardDyingGasp", "Standard Dying Gasp", "Standard Dying Gasp", (byte)64);
            yield return new EnumEntryDescriptor<byte>("PowerFail", "Power Fail", "Power Fail", (byte)65);
            yield return new EnumEntryDescriptor<byte>("ExternalDyingGasp", "External Dying Gasp", "External Dying Gasp (GPIO)", (byte)66);
            // Only 96 and 98 are listed in this cluster; 97 has no entry.
            yield return new EnumEntryDescriptor<byte>("StandardCriticalEvent", "Standard Critical Event", "Standard Critical Event", (byte)96);
            yield return new EnumEntryDescriptor<byte>("ExternalCriticalEvent", "External Critical Event", "External Critical Event (GPIO)", (byte)98);
            yield return new EnumEntryDescriptor<byte>("StandardOtherEvent", "Standard Other Event", "Standard Other Event", (byte)128);
            yield return new EnumEntryDescriptor<byte>("Temperature", "Temperature", "Temperature", (byte)129);
            yield return new EnumEntryDescriptor<byte>("ExternalAlarmGpio", "External Alarm Gpio", "External Alarm (GPIO)", (byte)130);
            // 134 is the only code given its own layout, AlarmInfoStat, in
            // AlarmInfoBaseDescriptor. Every other code has no keyed substructure there.
            yield return new EnumEntryDescriptor<byte>("StatisticsAlarm", "Statistics Alarm", "Statistics Alarm", (byte)134);
            yield return new EnumEntryDescriptor<byte>("NumLinks", "Num Links", "Number of Links Exceeded", (byte)135);
            yield return new EnumEntryDescriptor<byte>("HardwareError", "Hardware Error", "Hardware Error", (byte)136);
            yield return new EnumEntryDescriptor<byte>("MixedNetworkError", "Mixed Network Error", "Mixed Network Error", (byte)137);
            yield return new EnumEntryDescriptor<byte>("Layer3IpMacTableOverflow", "Layer3 IP MAC Table Overflow", "Layer3 IP MAC Table Overflow", (byte)138);
            // 139 to 141 are the first of several denial-of-service entries, which resume at 151
            // and 152 and again at 156 and 157.
            yield return new EnumEntryDescriptor<byte>("IgmpDos", "IGMP Dos", "IGMP DoS Attack", (byte)139);
            yield return new EnumEntryDescriptor<byte>("DhcpArpDos", "Dhcp Arp Dos", "DHCP/ARP DoS Attack", (byte)140);
            yield return new EnumEntryDescriptor<byte>("EapolDos", "Eapol Dos", "EAPOL DoS Attack", (byte)141);
            // After 141 the list jumps to 151, so 142 to 150 are unnamed.
            yield return new EnumEntryDescriptor<byte>("SlowProtocolDos", "Slow Protocol Dos", "Slow Protocol (LACP) DoS Attack", (byte)151);
            yield return new EnumEntryDescriptor<byte>("RstpProtocolDos", "Rstp Protocol Dos", "RSTP Protocol DoS Attack", (byte)152);
            yield return new EnumEntryDescriptor<byte>("FpgaProgrammingError", "Fpga Programming Error", "FPGA Programming Error", (byte)153);
            yield return new EnumEntryDescriptor<byte>("IgmpOutOfInternalResources", "IGMP Out Of Internal Resources", "IGMP Out of Internal Resources", (byte)154);
            yield return new EnumEntryDescriptor<byte>("PppoeTableOverflow", "Pppoe Table Overflow", "PPPoE Table Overflow", (byte)155);
            yield return new EnumEntryDescriptor<byte>("PppoeDos", "Pppoe Dos", "PPPoE DoS Attack", (byte)156);
            yield return new EnumEntryDescriptor<byte>("HostCaptureFrameDos", "Host Capture Frame Dos", "Host Capture Frame DoS Attack", (byte)157);
            yield return new EnumEntryDescriptor<byte>("IPv6TableOverflow", "I Pv6 Table Overflow", "IPv6 Table Overflow", (byte)158);
            // After 158 the list skips to 161.
            yield return new EnumEntryDescriptor<byte>("ImproperReportFormat", "Improper Report Format", "Improper Report Format", (byte)161);
            yield return new EnumEntryDescriptor<byte>("OnuFlashBusy", "ONU Flash Busy", "ONU Flash Busy", (byte)162);
            yield return new EnumEntryDescriptor<byte>("NoReportsOnEponPort", "No Reports On EPON Port", "No Reports Have Been Received on EPON Port", (byte)163);
            yield return new EnumEntryDescriptor<byte>("LoopDetected", "Loop Detected", "Loop Detected", (byte)164);
            // 165 is the highest code described; no higher byte value has an entry.
            yield return new EnumEntryDescriptor<byte>("OpticalPowerLow", "Optical Power Low", "Optical Power Low", (byte)165);
        }
    }
}
