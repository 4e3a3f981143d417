/*
 * Two-byte alarm codes whose high byte groups the alarms and whose low byte numbers the alarms
 * within a group. The groups are 0x00 for the ONU, 0x01 for the PON interface, 0x02 for cards,
 * 0x03 for Ethernet ports, 0x04 for POTS ports and 0x05 for E1 ports. For example, 0x0302 is the
 * second Ethernet-port alarm.
 */
using System;

namespace OltMessages
{
	[Serializable]
	public enum TelbezoAlarmCodes : ushort
	{
		OnuEquipment = 0x0001,
		OnuPowering = 0x0002,
		OnuBatteryMissing = 0x0003,
		OnuBatteryFailure = 0x0004,
		OnuBatteryVoltLow = 0x0005,
		OnuPhysicalIntrusion = 0x0006,
		OnuOnuSelfTestFailure = 0x0007,
		OnuPoweringVoltLow = 0x0008,
		OnuTempHigh = 0x0009,
		OnuTempLow = 0x000A,
		OnuIadConnectionFailure = 0x000B,
		OnuPonIfSwitch = 0x000C,

		PonIfRxPowerHigh = 0x0101,
		PonIfRxPowerLow = 0x0102,
		PonIfTxPowerHigh = 0x0103,
		PonIfTxPowerLow = 0x0104,
		PonIfTxBiasHigh = 0x0105,
		PonIfTxBiasLow = 0x0106,
		PonIfVccHigh = 0x0107,
		PonIfVccLow = 0x0108,
		PonIfTempHigh = 0x0109,
		PonIfTempLow = 0x010A,
		/// <summary>
		/// Warnings mirror the alarms above in the same order, offset by ten: 0x010B matches
		/// 0x0101, and 0x0114 matches 0x010A.
		/// </summary>
		PonIfRxPowerHighWarning = 0x010B,
		PonIfRxPowerLowWarning = 0x010C,
		PonIfTxPowerHighWarning = 0x010D,
		PonIfTxPowerLowWarning = 0x010E,
		PonIfTxBiasHighWarning = 0x010F,
		PonIfTxBiasLowWarning = 0x0110,
		PonIfVccHighWarning = 0x0111,
		PonIfVccLowWarning = 0x0112,
		PonIfTempHighWarning = 0x0113,
		PonIfTempLowWarning = 0x0114,

		CardAlarm = 0x0201,
		CardSelfTestFailure = 0x0202,

		EthPortAutoNegFailure = 0x0301,
		EthPortLos = 0x0302,
		EthPortConnectionFailure = 0x0303,
		EthPortLoopback = 0x0304,
		EthPortCongestion = 0x0305,
		// thres alarms come here

		PotsPortFailure = 0x0401,

		E1PortFailure = 0x0501,
		E1TimingUnlock = 0x0502,
		E1Los = 0x0503,
	}
} // OltMessages
