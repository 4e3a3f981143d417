/*
 * Maps the Alarm enumeration to single-byte codes for the message framework. Each alarm gets a
 * short name, a display name, a description and its byte value. GetEntries builds a new table of
 * 38 entries on each call. The values are unique but not contiguous: listed codes leave gaps such
 * as 0x14, 0x16 and 0x18.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// The generic arguments tie this descriptor to Alarm and store each value as a byte, so every
	/// code must lie between 0 and 255.
	/// </summary>
	internal sealed class AlarmDescriptor : EnumDescriptor<Alarm, byte>
	{
		public override string ShortName
		{
			get { return "Alarm"; }
		}

		public override string LongName
		{
			get { return "Alarm"; }
		}

		public override string Description
		{
			get { return "Alarm ID codes"; }
		}

		/// <summary>
		/// Shares Categories.Alarms with AlarmForOneEntityDescriptor, which describes the structure
		/// that carries these alarms.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Alarms; }
		}

		/// <summary>
		/// False because each alarm is one standalone code, not a combinable bit. The values could
		/// not serve as independent flags anyway: 0x10 and 0x11, for example, both contain the 0x10
		/// bit.
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		/// <summary>
		/// Entries are listed in ascending order of value and fall under the leading hex digits
		/// 0x1_, 0x2_, 0x4_, 0x6_, 0x8_, 0x9_ and 0xA_. Keeping that order makes an unused code
		/// easy to spot. A new alarm needs a byte value not already present, since the table keeps
		/// exactly one name per code.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
			new EnumEntryDescriptor<byte>("StandardLinkFault", "Standard Link Fault", "Standard Link Fault", 0x10),
			new EnumEntryDescriptor<byte>("LossOfSignal", "Loss Of Signal", "Loss of Signal", 0x11),
			new EnumEntryDescriptor<byte>("TransmitFail", "Transmit Fail", "Transmit Fail", 0x12),
			new EnumEntryDescriptor<byte>("TransmitDegrade", "Transmit Degrade", "Transmit Degrade", 0x13),
			new EnumEntryDescriptor<byte>("MacLearningOverflow", "MAC Learning Overflow", "MAC Learning Overflow", 0x15),
			new EnumEntryDescriptor<byte>("ReportTimeout", "Report Timeout", "Report Timeout", 0x17),
			new EnumEntryDescriptor<byte>("OamKeepaliveTimeout", "Oam Keepalive Timeout", "OAM Keepalive Timeout", 0x19),
			new EnumEntryDescriptor<byte>("KeyExchangeFailure", "Key Exchange Failure", "Key Exchange Failure", 0x1a),
			new EnumEntryDescriptor<byte>("AutoNegotiationFailure", "Auto Negotiation Failure", "Auto-negotiation Failure", 0x1b),
			new EnumEntryDescriptor<byte>("ExternalLinkFault", "External Link Fault", "External Link Fault (GPIO)", 0x1c),
			new EnumEntryDescriptor<byte>("Loopback", "Loopback", "Loopback", 0x20),
			new EnumEntryDescriptor<byte>("PortDisabled", "Port Disabled", "Por tDisabled", 0x21),
			new EnumEntryDescriptor<byte>("StandardDyingGasp", "Standard Dying Gasp", "Standard Dying Gasp", 0x40),
			new EnumEntryDescriptor<byte>("PowerFail", "Power Fail", "Power Fail", 0x41),
			new EnumEntryDescriptor<byte>("ExternalDyingGasp", "External Dying Gasp", "External Dying Gasp (GPIO)", 0x42),
			new EnumEntryDescriptor<byte>("StandardCriticalEvent", "Standard Critical Event", "Standard Critical Event", 0x60),
			new EnumEntryDescriptor<byte>("ExternalCriticalEvent", "External Critical Event", "External Critical Event (GPIO)", 0x62),
			new EnumEntryDescriptor<byte>("StandardOtherEvent", "Standard Other Event", "Standard Other Event", 0x80),
			new EnumEntryDescriptor<byte>("Temperature", "Temperature", "Temperature", 0x81),
			new EnumEntryDescriptor<byte>("ExternalAlarmGpio", "External Alarm Gpio", "External Alarm (GPIO)", 0x82),
			new EnumEntryDescriptor<byte>("StatisticsAlarm", "Statistics Alarm", "Statistics Alarm", 0x86),
			new EnumEntryDescriptor<byte>("NumLinks", "Num Links", "Number of Links Exceeded", 0x87),
			new EnumEntryDescriptor<byte>("HardwareError", "Hardware Error", "Hardware Error", 0x88),
			new EnumEntryDescriptor<byte>("MixedNetworkError", "Mixed Network Error", "Mixed Network Error", 0x89),
			new EnumEntryDescriptor<byte>("Layer3IpMacTableOverflow", "Layer3 IP MAC Table Overflow", "Layer3 IP MAC Table Overflow", 0x8A),
			new EnumEntryDescriptor<byte>("IgmpDos", "IGMP Dos", "IGMP DoS Attack", 0x8b),
			new EnumEntryDescriptor<byte>("DhcpArpDos", "Dhcp Arp Dos", "DHCP/ARP DoS Attack", 0x8c),
			new EnumEntryDescriptor<byte>("EapolDos", "Eapol Dos", "EAPOL DoS Attack", 0x8d),
			new EnumEntryDescriptor<byte>("SlowProtocolDos", "Slow Protocol Dos", "Slow Protocol (LACP) DoS Attack", 0x97),
			new EnumEntryDescriptor<byte>("RstpProtocolDos", "Rstp Protocol Dos", "RSTP Protocol DoS Attack", 0x98),
			new EnumEntryDescriptor<byte>("FpgaProgrammingError", "Fpga Programming Error", "FPGA Programming Error", 0x99),
			new EnumEntryDescriptor<byte>("IgmpOutOfInternalResources", "IGMP Out Of Internal Resources", "IGMP Out of Internal Resources", 0x9A),
			new EnumEntryDescriptor<byte>("PppoeTableOverflow", "Pppoe Table Overflow", "PPPoE Table Overflow", 0x9B),
			new EnumEntryDescriptor<byte>("PppoeDos", "Pppoe Dos", "PPPoE DoS Attack", 0x9C),
			new EnumEntryDescriptor<byte>("HostCaptureFrameDos", "Host Capture Frame Dos", "Host Capture Frame DoS Attack", 0x9D),
			new EnumEntryDescriptor<byte>("IPv6TableOverflow", "I Pv6 Table Overflow", "IPv6 Table Overflow", 0x9E),
			new EnumEntryDescriptor<byte>("ImproperReportFormat", "Improper Report Format", "Improper Report Format", 0xA1),
			new EnumEntryDescriptor<byte>("OnuFlashBusy", "ONU Flash Busy", "ONU Flash Busy", 0xA2)
			};
		}
	}
}
