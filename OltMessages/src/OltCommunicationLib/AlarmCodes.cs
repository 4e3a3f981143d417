/*
 * Maps each alarm to a one-byte code, grouped into bands by value. Port alarms start at 0x10,
 * power alarms at 0x40 and critical events at 0x60. A long run of other alarms climbs without gaps
 * from 0x80 to 0x9E, and two single alarms follow at 0xA2 and 0xA3.
 */
using System;

namespace OltCommunicationLib
{
 	/// <summary>
	/// Generic Message Specific Error Codes
	/// </summary>
	[Serializable]
	public enum AlarmCodes : byte
	{
			
			// Port Alarms 
			StandardLinkFault = 0x10,
			LossofSignalLOS = 0x11,
			TransmitFail = 0x12,
			TransmitDegrade = 0x13,
			QueueOverflow = 0x14,
			MAClearningtableoverflow = 0x15,
			DuplicateMACRegistration = 0x16,
			ReportTimeout = 0x17,
			GateTimeout = 0x18,
			OAMKeepaliveTimeout = 0x19,
			KeyExchangeFailure = 0x1A,
			AutoNegotiationFailure = 0x1B,
			ExternalLinkFaultAlarm = 0x1C,
			/// <summary>
			/// Loopback starts a second port block at 0x20, so 0x1D to 0x1F are unassigned.
			/// </summary>
			Loopback = 0x20,
			PortDisabled = 0x21,

			// Power Alarms
			StandardDyingGasp = 0x40,
			Power = 0x41,
			ExternalDyingGasp = 0x42,

			// Miscellaneous Alarms
			StandardCriticalEvent = 0x60,
			/// <summary>
			/// 0x61 has no name; casting such a byte to this enum still succeeds and yields an
			/// unnamed value.
			/// </summary>
			ExternalCriticalEvent = 0x62,
			StandardOtherAlarm = 0x80,
			Temperature = 0x81,
			ExternalAlarmGpio = 0x82,
			Authenticationinformationunavailable = 0x83,
			UserAlarm0 = 0x84,
			UserAlarm1 = 0x85,
			StatisticsAlarm = 0x86,
      NumLinks = 0x87,
      FatalOltHwError = 0x88,
      MixedNetworkError = 0x89,
      Layer3IpMacTableOverflow = 0x8A,

      //2.6
      IgmpDosAttackAlarm = 0x8B,
      DhcpArpDosAttackAlarm = 0x8C,
      EapolDosAttackAlarm = 0x8D,

      //2.61
      IgmpCacForVid1 = 0x8E,
      IgmpCacForVid2 = 0x8F,
      IgmpCacForVid3 = 0x90,
      IgmpCacForVid4 = 0x91,
      IgmpCacForVid5 = 0x92,
      IgmpCacForVid6 = 0x93,
      IgmpCacForVid7 = 0x94,
      IgmpCacForVid8 = 0x95,
      IgmpCacForFcfs = 0x96,

      //2.62
      SlowProtocalDos = 0x97,
      RstpProtocalDos = 0x98,
      FpgaProgrammingError = 0x99,

      // 2.63
      IgmpOutOfLinearRules = 0x9A,

      HxAlarmPppoeTblOflow = 0x9B,
      HxAlarmDosAttPppoe = 0x9C,
      HxAlarmDosAttUserFrame = 0x9D,

      IPv6TableOverflow = 0x9E,

			// Onu Flash Alarm
			OnuFlashBusy = 0xA2,

			// Epon Port alarms
			NoReportsOnEponPort = 0xA3,
	}// AlarmCodes
} // OltCommunicationLib
