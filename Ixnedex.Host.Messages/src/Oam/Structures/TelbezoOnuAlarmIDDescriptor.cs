/*
 * Describes the TelbezoOnuAlarmID enumeration for the message framework, with ushort as its
 * underlying value type, and files it under Categories.Misc. The constructor passes the type's
 * name, display name and description text to EnumDescriptor, and GetEntries supplies the named
 * members. Each member pairs three text forms (name, display name, description) with the numeric
 * code that the enum value carries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// Describes a TelbezoOnuAlarmID
  /// </summary>
  internal class TelbezoOnuAlarmIDDescriptor : EnumDescriptor<TelbezoOnuAlarmID, ushort>
  {
    #region ======================= // Constructors =======================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoOnuAlarmIDDescriptor()
      : base("TelbezoOnuAlarmID", "Telbezo Onu Alarm ID", "TELBEZO ONU Alarm ID", Categories.Misc, false)
    {

    }

    #endregion

    #region ======================= // Methods ======================

    /// <summary>
    /// Builds a new array on every call, so each caller gets its own set of entries. The entries
    /// are listed in ascending code order, and no code appears twice. The codes are not contiguous:
    /// the ONU group runs 0x0001–0x0007 and then 0x0009–0x000C, with no entry for 0x0008. A lookup
    /// should therefore match on the code value rather than treat an entry's array index as its
    /// code.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
    {
      // The last argument of each entry is its ushort code, and the high byte matches the name
      // prefix. 0x00 is Onu, 0x01 is PonIf, 0x02 is Card, 0x03 is EthPort, 0x04 is Pots and 0x05
      // is E1. The low byte numbers the members within that group, starting at 1. For example,
      // PonIfTxBiasLowWarning is 0x0110, which is group 0x01 and member 0x10. In the PonIf group,
      // the ten Alarm members take 0x0101–0x010A, and the ten matching Warning members follow at
      // 0x010B–0x0114 in the same order.
      return new EnumEntryDescriptor<ushort>[]{
        new EnumEntryDescriptor<ushort>("OnuEquipmentAlarm", "Onu Equipment Alarm", "ONU Equipment Alarm", 0x0001),
        new EnumEntryDescriptor<ushort>("OnuPowerAlarm", "Onu Power Alarm", "ONU Power Alarm", 0x0002),
        new EnumEntryDescriptor<ushort>("OnuBatteryMissing", "Onu Battery Missing", "ONU Battery Missing", 0x0003),
        new EnumEntryDescriptor<ushort>("OnuBatteryFailure", "Onu Battery Failure", "ONU Battery Failure", 0x0004),
        new EnumEntryDescriptor<ushort>("OnuBatteryVoltLow", "Onu Battery Volt Low", "ONU Battery Volt Low", 0x0005),
        new EnumEntryDescriptor<ushort>("OnuPhysicalInstructionAlarm", "Onu Physical Instruction Alarm", "Onu Physical Instruction Alarm", 0x0006),
        new EnumEntryDescriptor<ushort>("OnuSelfTestFailure", "Onu Self Test Failure", "Onu Self Test Failure", 0x0007),
        new EnumEntryDescriptor<ushort>("OnuTempHighAlarm", "Onu Temp High Alarm", "Onu Temp High Alarm", 0x0009),
        new EnumEntryDescriptor<ushort>("OnuTempLowAlarm", "Onu Temp Low Alarm", "Onu Temp Low Alarm", 0x000A),
        new EnumEntryDescriptor<ushort>("OnuIadConnectionFailure", "Onu Iad Connection Failure", "Onu Iad Connection Failure", 0x000B),
        new EnumEntryDescriptor<ushort>("OnuPonIfSwitch", "Onu Pon If Switch", "Onu Pon If Switch", 0x000C),
        new EnumEntryDescriptor<ushort>("PonIfRxPowerHighAlarm", "Pon If Rx Power High Alarm", "Pon If Rx Power High Alarm", 0x0101),
        new EnumEntryDescriptor<ushort>("PonIfRxPowerLowAlarm", "Pon If Rx Power Low Alarm", "Pon If Rx Power Low Alarm", 0x0102),
        new EnumEntryDescriptor<ushort>("PonIfTxPowerHighAlarm", "Pon If Tx Power High Alarm", "Pon If Tx Power High Alarm", 0x0103),
        new EnumEntryDescriptor<ushort>("PonIfTxPowerLowAlarm", "Pon If Tx Power Low Alarm", "Pon If Tx Power Low Alarm", 0x0104),
        new EnumEntryDescriptor<ushort>("PonIfTxBiasHighAlarm", "Pon If Tx Bias High Alarm", "Pon If Tx Bias High Alarm", 0x0105),
        new EnumEntryDescriptor<ushort>("PonIfTxBiasLowAlarm", "Pon If Tx Bias Low Alarm", "Pon If Tx Bias Low Alarm", 0x0106),
        new EnumEntryDescriptor<ushort>("PonIfVccHighAlarm", "Pon If Vcc High Alarm", "Pon If Vcc High Alarm", 0x0107),
        new EnumEntryDescriptor<ushort>("PonIfVccLowAlarm", "Pon If Vcc Low Alarm", "Pon If Vcc Low Alarm", 0x0108),
        new EnumEntryDescriptor<ushort>("PonIfTempHighAlarm", "Pon If Temp High Alarm", "Pon If Temp High Alarm", 0x0109),
        new EnumEntryDescriptor<ushort>("PonIfTempLowAlarm", "Pon If Temp Low Alarm", "Pon If Temp Low Alarm", 0x010A),
        new EnumEntryDescriptor<ushort>("PonIfRxPowerHighWarning", "Pon If Rx Power High Warning", "Pon If Rx Power High Warning", 0x010B),
        new EnumEntryDescriptor<ushort>("PonIfRxPowerLowWarning", "Pon If Rx Power Low Warning", "Pon If Rx Power Low Warning", 0x010C),
        new EnumEntryDescriptor<ushort>("PonIfTxPowerHighWarning", "Pon If Tx Power High Warning", "Pon If Tx Power High Warning", 0x010D),
        new EnumEntryDescriptor<ushort>("PonIfTxPowerLowWarning", "Pon If Tx Power Low Warning", "Pon If Tx Power Low Warning", 0x010E),
        new EnumEntryDescriptor<ushort>("PonIfTxBiasHighWarning", "Pon If Tx Bias High Warning", "Pon If Tx Bias High Warning", 0x010F),
        new EnumEntryDescriptor<ushort>("PonIfTxBiasLowWarning", "Pon If Tx Bias Low Warning", "Pon If Tx Bias Low Warning", 0x0110),
        new EnumEntryDescriptor<ushort>("PonIfVccHighWarning", "Pon If Vcc High Warning", "Pon If Vcc High Warning", 0x0111),
        new EnumEntryDescriptor<ushort>("PonIfVccLowWarning", "Pon If Vcc Low Warning", "Pon If Vcc Low Warning", 0x0112),
        new EnumEntryDescriptor<ushort>("PonIfTempHighWarning", "Pon If Temp High Warning", "Pon If Temp High Warning", 0x0113),
        new EnumEntryDescriptor<ushort>("PonIfTempLowWarning", "Pon If Temp Low Warning", "Pon If Temp Low Warning", 0x0114),
        new EnumEntryDescriptor<ushort>("CardAlarm", "Card Alarm", "Card Alarm", 0x0201),
        new EnumEntryDescriptor<ushort>("CardSelfTestFailure", "Card Self Test Failure", "Card Self Test Failure", 0x0202),
        new EnumEntryDescriptor<ushort>("EthPortAutoNegFailure", "Eth Port Auto Neg Failure", "Eth Port Auto Neg Failure", 0x0301),
        new EnumEntryDescriptor<ushort>("EthPortLos", "Eth Port Los", "Eth Port Los", 0x0302),
        new EnumEntryDescriptor<ushort>("EthPortFailure", "Eth Port Failure", "Eth Port Failure", 0x0303),
        new EnumEntryDescriptor<ushort>("EthPortLoopback", "Eth Port Loopback", "Eth Port Loopback", 0x0304),
        new EnumEntryDescriptor<ushort>("EthPortCongestion", "Eth Port Congestion", "Eth Port Congestion", 0x0305),
        new EnumEntryDescriptor<ushort>("PotsPortFailure", "POTS Port Failure", "P O T S Port Failure", 0x0401),
        new EnumEntryDescriptor<ushort>("E1PortFailure", "E1 Port Failure", "E1 Port Failure", 0x0501),
        new EnumEntryDescriptor<ushort>("E1TimingUnlock", "E1 Timing Unlock", "E1 Timing Unlock", 0x0502),
        new EnumEntryDescriptor<ushort>("E1Los", "E1 Los", "E1 Los", 0x0503),
      };
    }

    #endregion
  }
}
