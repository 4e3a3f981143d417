/*
 * Describes the BeltaraAlarmCode enum to the message framework's enum descriptor machinery. Each
 * member gets a name, a display name with spaces, an empty description and its value cast to byte.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes BeltaraAlarmCode members to tooling as byte values. New enum members need a matching
    /// entry here.
    /// </summary>
    internal class BeltaraAlarmCodeDescriptor : EnumDescriptor<BeltaraAlarmCode, byte>
    {
        /// <summary>
        /// Passes the enum's name, display name, an empty description, Categories.Misc and false to
        /// EnumDescriptor.
        /// </summary>
        public BeltaraAlarmCodeDescriptor()
            : base("BeltaraAlarmCode", "Beltara Alarm Code", "", Categories.Misc, false){}

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each value is the enum member cast explicitly to byte, and entries are returned in
            // the order written here, which does not depend on their numeric values.
            EnumEntryDescriptor<byte>[] entries        =
            {
                new EnumEntryDescriptor<byte>("LOS", "LOS", "", (byte)BeltaraAlarmCode.LOS),
                new EnumEntryDescriptor<byte>("LearningTableOverflow", "Learning Table Overflow", "", (byte)BeltaraAlarmCode.LearningTableOverflow),
                new EnumEntryDescriptor<byte>("OAMTimeout", "OAM Timeout", "", (byte)BeltaraAlarmCode.OAMTimeout),
                new EnumEntryDescriptor<byte>("Loopback", "Loopback", "", (byte)BeltaraAlarmCode.Loopback),
                new EnumEntryDescriptor<byte>("PortDisabled", "Port Disabled", "", (byte)BeltaraAlarmCode.PortDisabled),
                new EnumEntryDescriptor<byte>("Power", "Power", "", (byte)BeltaraAlarmCode.Power),
                new EnumEntryDescriptor<byte>("GPIODying", "GPIO Dying", "", (byte)BeltaraAlarmCode.GPIODying),
                new EnumEntryDescriptor<byte>("GPIOCritical", "GPIO Critical", "", (byte)BeltaraAlarmCode.GPIOCritical),
                new EnumEntryDescriptor<byte>("GPIO", "GPIO", "", (byte)BeltaraAlarmCode.GPIO),
                new EnumEntryDescriptor<byte>("AuthUnavailable", "Auth Unavailable", "", (byte)BeltaraAlarmCode.AuthUnavailable),
                new EnumEntryDescriptor<byte>("StatisticsAlarm", "Statistics Alarm", "", (byte)BeltaraAlarmCode.StatisticsAlarm),
                new EnumEntryDescriptor<byte>("FlashBusy", "Flash Busy", "", (byte)BeltaraAlarmCode.FlashBusy),
            };
            // A new array is built on every call, so changing one returned array does not affect
            // what later calls return.
            return entries;
        }
    }
}
