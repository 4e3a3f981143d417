/*
 * Describes the byte-backed Alarm enumeration for the framework, placed under Categories.Alarms.
 * Each entry pairs a member name with a display name, a description and its byte code. The 51
 * codes are not contiguous. They fall in the runs 16 to 28, 32 to 33, 64 to 66, 96 and 98, 128 to
 * 156, and 161 to 162, so a byte outside these runs has no entry here.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// The second type argument fixes the underlying type as byte, so every code listed must lie
    /// within 0 to 255; the largest one used is 162.
    /// </summary>
    internal class AlarmDescriptor : EnumDescriptor<Alarm, byte>
    {
        public AlarmDescriptor()
            : base("Alarm", "Alarm", "Alarm ID codes", Categories.Alarms, false)
        {
        }

        /// <summary>
        /// A new array is built on each call. Entries are in ascending code order, each code
        /// appears once, and each first argument is distinct. A new alarm therefore needs a code
        /// and a name not already listed.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The display name and description are separate strings that can differ. For example,
            // code 135 shows as "Num Links" with the description "Number of Links", and code 27
            // shows as "Auto Negotiation Failure" described as "Auto-negotiation Failure". Codes
            // 142 to 149 are the eight IGMP CAC entries for VID 1 through VID 8 in order, followed
            // by the FCFS entry at 150.
            return new[]
                       {
                           new EnumEntryDescriptor<byte>("StandardLinkFault", "Standard Link Fault","Standard Link Fault", 16),
                           new EnumEntryDescriptor<byte>("LossOfSignal", "Loss Of Signal","Loss of Signal", 17),
                           new EnumEntryDescriptor<byte>("TransmitFail", "Transmit Fail","Transmit Fail", 18),
                           new EnumEntryDescriptor<byte>("TransmitDegrade", "Transmit Degrade","Transmit Degrade", 19),
                           new EnumEntryDescriptor<byte>("QueueOverflow", "Queue Overflow","Queue Overflow", 20),
                           new EnumEntryDescriptor<byte>("MacLearningOverflow", "MAC Learning Overflow","MAC Learnin gOverflow", 21),
                           new EnumEntryDescriptor<byte>("DuplicateMacRegistration", "Duplicate MAC Registration","Duplicate MAC Registration", 22),
                           new EnumEntryDescriptor<byte>("ReportTimeout", "Report Timeout","Report Timeout", 23),
                           new EnumEntryDescriptor<byte>("GateTimeout", "Gate Timeout","Gat eTimeout", 24),
                           new EnumEntryDescriptor<byte>("OamKeepaliveTimeout", "Oam Keepalive Timeout","OAM Keepalive Timeout", 25),
                           new EnumEntryDescriptor<byte>("KeyExchangeFailure", "Key Exchange Failure","Key Exchange Failure", 26),
                           new EnumEntryDescriptor<byte>("AutoNegotiationFailure", "Auto Negotiation Failure","Auto-negotiation Failure", 27),
                           new EnumEntryDescriptor<byte>("ExternalLinkFaultAlarm", "External Link Fault Alarm","External Link Fault", 28),
                           new EnumEntryDescriptor<byte>("Loopback", "Loopback","Loopback", 32),
                           new EnumEntryDescriptor<byte>("PortDisabled", "Port Disabled","Por tDisabled", 33),
                           new EnumEntryDescriptor<byte>("StandardDyingGasp", "Standard Dying Gasp","Standard Dying Gasp", 64),
                           new EnumEntryDescriptor<byte>("PowerFail", "Power Fail","Power Fail", 65),
                           new EnumEntryDescriptor<byte>("ExternalDyingGasp", "External Dying Gasp","External Dying Gasp", 66),
                           new EnumEntryDescriptor<byte>("StandardCriticalEvent", "Standard Critical Event","Standard Critical Event", 96),
                           new EnumEntryDescriptor<byte>("ExternalCriticalEvent", "External Critical Event","External Critical Event", 98),
                           new EnumEntryDescriptor<byte>("StandardOtherAlarm", "Standard Other Alarm","Standard Other Alarm", 128),
                           new EnumEntryDescriptor<byte>("Temperature", "Temperature","Temperature", 129),
                           new EnumEntryDescriptor<byte>("ExternalAlarmGpio", "External Alarm Gpio","External Alarm GPIO", 130),
                           new EnumEntryDescriptor<byte>("AuthInfoUnavailable", "Auth Info Unavailable","Authentication Information Unavailable", 131),
                           new EnumEntryDescriptor<byte>("UserAlarm0", "User Alarm0","User Alarm 0", 132),
                           new EnumEntryDescriptor<byte>("UserAlarm1", "User Alarm1","User Alarm 1", 133),
                           new EnumEntryDescriptor<byte>("StatisticsAlarm", "Statistics Alarm","Statistics Alarm", 134),
                           new EnumEntryDescriptor<byte>("NumLinks", "Num Links","Number of Links", 135),
                           new EnumEntryDescriptor<byte>("HardwareError", "Hardware Error","Hardware Error", 136),
                           new EnumEntryDescriptor<byte>("MixedNetworkError", "Mixed Network Error","Mixed Networ kError", 137),
                           new EnumEntryDescriptor<byte>("Layer3IpMacTableOverflow", "Layer3 IP MAC Table Overflow","Layer3 IP MAC Table Overflow", 138),
                           new EnumEntryDescriptor<byte>("IgmpDosAttackAlarm", "IGMP Dos Attack Alarm","IGMP DoS Attack Alarm", 139),
                           new EnumEntryDescriptor<byte>("DhcpArpDosAttackAlarm", "Dhcp Arp Dos Attack Alarm","DHCP ARP DoS Attack Alarm", 140),
                           new EnumEntryDescriptor<byte>("EapolDosAttackAlarm", "Eapol Dos Attack Alarm","EAPOL DoS Attack Alarm", 141),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid1", "IGMP Cac For Vid1","IGMP CAC for VID 1", 142),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid2", "IGMP Cac For Vid2","IGMP CAC for VID 2", 143),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid3", "IGMP Cac For Vid3","IGMP CAC for VID 3", 144),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid4", "IGMP Cac For Vid4","IGMP CAC for VID 4", 145),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid5", "IGMP Cac For Vid5","IGMP CAC for VID 5", 146),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid6", "IGMP Cac For Vid6","IGMP CAC for VID 6", 147),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid7", "IGMP Cac For Vid7","IGMP CAC for VID 7", 148),
                           new EnumEntryDescriptor<byte>("IgmpCacForVid8", "IGMP Cac For Vid8","IGMP CAC for VID 8", 149),
                           new EnumEntryDescriptor<byte>("IgmpCacForFcfs", "IGMP Cac For Fcfs","IGMP CAC for FCFS", 150),
                           new EnumEntryDescriptor<byte>("SlowProtocalDos", "Slow Protocal Dos","Slow Protocal DoS", 151),
                           new EnumEntryDescriptor<byte>("RstpProtocalDos", "Rstp Protocal Dos","RSTP Protocal DoS", 152),
                           new EnumEntryDescriptor<byte>("FpgaProgrammingError", "Fpga Programming Error","FPGA Programming Error", 153),
                           new EnumEntryDescriptor<byte>("IgmpOutOfLinearRules", "IGMP Out Of Linear Rules","IGMP Out of Linear Rules", 154),
                           new EnumEntryDescriptor<byte>("PppoeTableOverflow", "Pppoe Table Overflow","PPPoE Table Overflow", 155),
                           new EnumEntryDescriptor<byte>("PppoeProtocolDos", "Pppoe Protocol Dos","PPPoE Protocol DoS", 156),
                           new EnumEntryDescriptor<byte>("ImproperReportFormat", "Improper Report Format","Improper Report Format", 161),
                           new EnumEntryDescriptor<byte>("OnuFlashBusy", "ONU Flash Busy","ONU Flash Busy", 162),
                       };
        }
    }
}
