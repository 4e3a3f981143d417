/*
 * Sixteen-bit alarm IDs. The high byte groups them as Onu, PonIf, Card, EthPort, PotsPort and E1
 * codes, running from 0x0 to 0x5.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuAlarmID : ushort
    {
        OnuEquipmentAlarm = 0x001,
        OnuPowerAlarm = 0x002,
        OnuBatteryMissing = 0x003,
        OnuBatteryFailure = 0x004,
        OnuBatteryVoltLow = 0x005,
        OnuPhysicalInstructionAlarm = 0x006,
        OnuSelfTestFailure = 0x007,
        /// <summary>
        /// No member uses 0x008, so the Onu codes skip from OnuSelfTestFailure to OnuTempHighAlarm.
        /// </summary>
        OnuTempHighAlarm = 0x009,
        OnuTempLowAlarm = 0x00A,
        OnuIadConnectionFailure = 0x00B,
        OnuPonIfSwitch = 0x00C,
        PonIfRxPowerHighAlarm = 0x101,
        PonIfRxPowerLowAlarm = 0x102,
        PonIfTxPowerHighAlarm = 0x103,
        PonIfTxPowerLowAlarm = 0x104,
        PonIfTxBiasHighAlarm = 0x105,
        PonIfTxBiasLowAlarm = 0x106,
        PonIfVccHighAlarm = 0x107,
        PonIfVccLowAlarm = 0x108,
        PonIfTempHighAlarm = 0x109,
        PonIfTempLowAlarm = 0x10A,
        /// <summary>
        /// Each warning from 0x10B to 0x114 pairs with the alarm 10 codes earlier, in the same
        /// order: PonIfRxPowerHighAlarm at 0x101 plus 10 gives PonIfRxPowerHighWarning at 0x10B.
        /// </summary>
        PonIfRxPowerHighWarning = 0x10B,
        PonIfRxPowerLowWarning = 0x10C,
        PonIfTxPowerHighWarning = 0x10D,
        PonIfTxPowerLowWarning = 0x10E,
        PonIfTxBiasHighWarning = 0x10F,
        PonIfTxBiasLowWarning = 0x110,
        PonIfVccHighWarning = 0x111,
        PonIfVccLowWarning = 0x112,
        PonIfTempHighWarning = 0x113,
        PonIfTempLowWarning = 0x114,
        /// <summary>
        /// Each group starts at low byte 0x01.
        /// </summary>
        CardAlarm = 0x201,
        CardSelfTestFailure = 0x202,
        EthPortAutoNegFailure = 0x301,
        EthPortLos = 0x302,
        EthPortFailure = 0x303,
        EthPortLoopback = 0x304,
        EthPortCongestion = 0x305,
        PotsPortFailure = 0x401,
        E1PortFailure = 0x501,
        E1TimingUnlock = 0x502,
        E1Los = 0x503,
    }
}
