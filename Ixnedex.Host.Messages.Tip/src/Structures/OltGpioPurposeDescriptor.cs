/*
 * Supplies the message framework with metadata for the OltGpioPurpose enum. The properties give a
 * short identifier, a display name, a description, a category and a non-flags marker, and
 * GetEntries returns a table pairing each purpose member with its names, description and byte
 * value. Every getter returns a constant and no field is declared, so the descriptor holds no
 * state and any instance gives the same answers. Within this class, GetEntries is the member to
 * edit when a purpose code is added, renamed or relabeled; the other members describe the enum as
 * a whole.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The second type argument, byte, is the value type that every entry in GetEntries is cast to,
    /// so each OltGpioPurpose member listed there must have a value from 0 to 255.
    /// </summary>
    [CollectVisitor]
    internal sealed class OltGpioPurposeDescriptor : EnumDescriptor<OltGpioPurpose, byte>
    {
        #region EnumDescriptor Overrides

        /// <summary>
        /// Compact identifier without spaces, spelled the same as the enum type; LongName and
        /// Description below are the readable forms.
        /// </summary>
        public override string ShortName
        {
            get { return "OltGpioPurpose"; }
        }

        /// <summary>
        /// Display label kept as a literal string, not derived from ShortName, so renaming the enum
        /// type does not change it.
        /// </summary>
        public override string LongName
        {
            get { return "OLT Gpio Purpose"; }
        }

        /// <summary>
        /// Free-text summary of the whole enum; each value's own description is given separately in
        /// GetEntries.
        /// </summary>
        public override string Description
        {
            get { return "OLT GPIO purpose codes"; }
        }


        /// <summary>
        /// Same category that the I2C action-set descriptor in this document reports, so the
        /// framework groups the two together.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }


        /// <summary>
        /// Returns false, declaring OltGpioPurpose a plain enumeration: a value is read as one
        /// purpose code from GetEntries rather than as a combination of bits.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        #endregion


        /// <summary>
        /// Builds and returns a new array of 113 entries on each call, in the order written. Each
        /// EnumEntryDescriptor takes four arguments in this order: a short name that repeats the
        /// enum member's identifier exactly, underscores included as in I2c_Sda1; a long display
        /// name; a free-text description; and the member's value cast to byte. A member of
        /// OltGpioPurpose with no entry here is absent from the returned sequence, so adding a
        /// member to the enum needs a matching entry.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Order of the groups: Unused; UserInput0 to UserInput31; the single-purpose codes
            // from StatsOff through PulseHandler; the optical TX degrade and failure pairs; the
            // user alarms; Tdo; the optical monitoring acks; the four I2C data and clock lines;
            // the LED codes; UserOutput0 to UserOutput31; the optical TX enables; the speed
            // selects; Tms, Tck and Tdi; the 1G and 2G enables; the 1G sync enables;
            // lock-to-RX-data; and FlashProtect last. Each entry carries its own value through the
            // cast, so moving an entry changes only its position in the returned sequence, not
            // which value goes with which name.
            return new[]
            {
                new EnumEntryDescriptor<byte>(
                    "Unused", "Unused", "Pin is not in use", (byte) OltGpioPurpose.Unused),
                new EnumEntryDescriptor<byte>(
                    "UserInput0", "User Input0", "User Input 0", (byte) OltGpioPurpose.UserInput0),
                new EnumEntryDescriptor<byte>(
                    "UserInput1", "User Input1", "User Input 1", (byte) OltGpioPurpose.UserInput1),
                new EnumEntryDescriptor<byte>(
                    "UserInput2", "User Input2", "User Input 2", (byte) OltGpioPurpose.UserInput2),
                new EnumEntryDescriptor<byte>(
                    "UserInput3", "User Input3", "User Input 3", (byte) OltGpioPurpose.UserInput3),
                new EnumEntryDescriptor<byte>(
                    "UserInput4", "User Input4", "User Input 4", (byte) OltGpioPurpose.UserInput4),
                new EnumEntryDescriptor<byte>(
                    "UserInput5", "User Input5", "User Input 5", (byte) OltGpioPurpose.UserInput5),
                new EnumEntryDescriptor<byte>(
                    "UserInput6", "User Input6", "User Input 6", (byte) OltGpioPurpose.UserInput6),
                new EnumEntryDescriptor<byte>(
                    "UserInput7", "User Input7", "User Input 7", (byte) OltGpioPurpose.UserInput7),
                new EnumEntryDescriptor<byte>(
                    "UserInput8", "User Input8", "User Input 8", (byte) OltGpioPurpose.UserInput8),
                new EnumEntryDescriptor<byte>(
                    "UserInput9", "User Input9", "User Input 9", (byte) OltGpioPurpose.UserInput9),
                new EnumEntryDescriptor<byte>(
                    "UserInput10", "User Input10", "User Input 10", (byte) OltGpioPurpose.UserInput10),
                new EnumEntryDescriptor<byte>(
                    "UserInput11", "User Input11", "User Input 11", (byte) OltGpioPurpose.UserInput11),
                new EnumEntryDescriptor<byte>(
                    "UserInput12", "User Input12", "User Input 12", (byte) OltGpioPurpose.UserInput12),
                new EnumEntryDescriptor<byte>(
                    "UserInput13", "User Input13", "User Input 13", (byte) OltGpioPurpose.UserInput13),
                new EnumEntryDescriptor<byte>(
                    "UserInput14", "User Input14", "User Input 14", (byte) OltGpioPurpose.UserInput14),
                new EnumEntryDescriptor<byte>(
                    "UserInput15", "User Input15", "User Input 15", (byte) OltGpioPurpose.UserInput15),
                new EnumEntryDescriptor<byte>(
                    "UserInput16", "User Input16", "User Input 16", (byte) OltGpioPurpose.UserInput16),
                new EnumEntryDescriptor<byte>(
                    "UserInput17", "User Input17", "User Input 17", (byte) OltGpioPurpose.UserInput17),
                new EnumEntryDescriptor<byte>(
                    "UserInput18", "User Input18", "User Input 18", (byte) OltGpioPurpose.UserInput18),
                new EnumEntryDescriptor<byte>(
                    "UserInput19", "User Input19", "User Input 19", (byte) OltGpioPurpose.UserInput19),
                new EnumEntryDescriptor<byte>(
                    "UserInput20", "User Input20", "User Input 20", (byte) OltGpioPurpose.UserInput20),
                new EnumEntryDescriptor<byte>(
                    "UserInput21", "User Input21", "User Input 21", (byte) OltGpioPurpose.UserInput21),
                new EnumEntryDescriptor<byte>(
                    "UserInput22", "User Input22", "User Input 22", (byte) OltGpioPurpose.UserInput22),
                new EnumEntryDescriptor<byte>(
                    "UserInput23", "User Input23", "User Input 23", (byte) OltGpioPurpose.UserInput23),
                new EnumEntryDescriptor<byte>(
                    "UserInput24", "User Input24", "User Input 24", (byte) OltGpioPurpose.UserInput24),
                new EnumEntryDescriptor<byte>(
                    "UserInput25", "User Input25", "User Input 25", (byte) OltGpioPurpose.UserInput25),
                new EnumEntryDescriptor<byte>(
                    "UserInput26", "User Input26", "User Input 26", (byte) OltGpioPurpose.UserInput26),
                new EnumEntryDescriptor<byte>(
                    "UserInput27", "User Input27", "User Input 27", (byte) OltGpioPurpose.UserInput27),
                new EnumEntryDescriptor<byte>(
                    "UserInput28", "User Input28", "User Input 28", (byte) OltGpioPurpose.UserInput28),
                new EnumEntryDescriptor<byte>(
                    "UserInput29", "User Input29", "User Input 29", (byte) OltGpioPurpose.UserInput29),
                new EnumEntryDescriptor<byte>(
                    "UserInput30", "User Input30", "User Input 30", (byte) OltGpioPurpose.UserInput30),
                new EnumEntryDescriptor<byte>(
                    "UserInput31", "User Input31", "User Input 31", (byte) OltGpioPurpose.UserInput31),
                new EnumEntryDescriptor<byte>(
                    "StatsOff", "Stats Off", "Stats Off", (byte) OltGpioPurpose.StatsOff),
                new EnumEntryDescriptor<byte>(
                    "Baud57600", "Baud57600", "Baud 57600", (byte) OltGpioPurpose.Baud57600),
                new EnumEntryDescriptor<byte>(
                    "CliOnly", "Cli Only", "CLI Only Mode", (byte) OltGpioPurpose.CliOnly),
                new EnumEntryDescriptor<byte>(
                    "ResetOlt", "Reset OLT", "Reset OLT", (byte) OltGpioPurpose.ResetOlt),
                new EnumEntryDescriptor<byte>(
                    "AlarmTemperature", "Alarm Temperature", "Alarm -- Temperature", (byte) OltGpioPurpose.AlarmTemperature),
                new EnumEntryDescriptor<byte>(
                    "AlarmPower", "Alarm Power", "Alarm -- Power", (byte) OltGpioPurpose.AlarmPower),
                new EnumEntryDescriptor<byte>(
                    "PulseHandler", "Pulse Handler", "Pulse Handler", (byte) OltGpioPurpose.PulseHandler),
                new EnumEntryDescriptor<byte>(
                    "OpticalTxDegradePon0", "Optical Tx Degrade Pon0", "Optical Tx Degrade -- PON 0", (byte) OltGpioPurpose.OpticalTxDegradePon0),
                new EnumEntryDescriptor<byte>(
                    "OpticalTxDegradePon1", "Optical Tx Degrade Pon1", "Optical Tx Degrade -- PON 1", (byte) OltGpioPurpose.OpticalTxDegradePon1),
                new EnumEntryDescriptor<byte>(
                    "OpticalTxFailurePon0", "Optical Tx Failure Pon0", "Optical Tx Failure -- PON 0", (byte) OltGpioPurpose.OpticalTxFailurePon0),
                new EnumEntryDescriptor<byte>(
                    "OpticalTxFailurePon1", "Optical Tx Failure Pon1", "Optical Tx Failure -- PON 1", (byte) OltGpioPurpose.OpticalTxFailurePon1),
                new EnumEntryDescriptor<byte>(
                    "UserAlarm0", "User Alarm0", "User Alarm 0", (byte) OltGpioPurpose.UserAlarm0),
                new EnumEntryDescriptor<byte>(
                    "UserAlarm1", "User Alarm1", "User Alarm 1", (byte) OltGpioPurpose.UserAlarm1),
                new EnumEntryDescriptor<byte>(
                    "Tdo", "Tdo", "TDO", (byte) OltGpioPurpose.Tdo),
                new EnumEntryDescriptor<byte>(
                    "OptMonAckPort0", "Opt Mon Ack Port0", "Optical Monitoring Ack Port 0", (byte) OltGpioPurpose.OptMonAckPort0),
                new EnumEntryDescriptor<byte>(
                    "OptMonAckPort1", "Opt Mon Ack Port1", "Optical Monitoring Ack Port 1", (byte) OltGpioPurpose.OptMonAckPort1),
                new EnumEntryDescriptor<byte>(
                    "I2c_Sda1", "I2c_ Sda1", "I2C -- SDA1", (byte) OltGpioPurpose.I2c_Sda1),
                new EnumEntryDescriptor<byte>(
                    "I2c_Scl1", "I2c_ Scl1", "I2C -- SCL1", (byte) OltGpioPurpose.I2c_Scl1),
                new EnumEntryDescriptor<byte>(
                    "I2c_Sda0", "I2c_ Sda0", "I2C -- SDA0", (byte) OltGpioPurpose.I2c_Sda0),
                new EnumEntryDescriptor<byte>(
                    "I2c_Scl0", "I2c_ Scl0", "I2C -- SCL0", (byte) OltGpioPurpose.I2c_Scl0),
                new EnumEntryDescriptor<byte>(
                    "LedLinkRegisteredPon0", "Led Link Registered Pon0", "LED -- Link Registered -- PON 0", (byte) OltGpioPurpose.LedLinkRegisteredPon0),
                new EnumEntryDescriptor<byte>(
                    "LedLinkRegisteredPon1", "Led Link Registered Pon1", "LED -- Link Registered -- PON 1", (byte) OltGpioPurpose.LedLinkRegisteredPon1),
                new EnumEntryDescriptor<byte>(
                    "LedSpeedPon0", "Led Speed Pon0", "LED -- Speed -- PON 0", (byte) OltGpioPurpose.LedSpeedPon0),
                new EnumEntryDescriptor<byte>(
                    "LedSpeedPon1", "Led Speed Pon1", "LED -- Speed -- PON 1", (byte) OltGpioPurpose.LedSpeedPon1),
                new EnumEntryDescriptor<byte>(
                    "LedTxActivityNni0", "Led Tx Activity Nni0", "LED -- Tx Activity -- NNI-0", (byte) OltGpioPurpose.LedTxActivityNni0),
                new EnumEntryDescriptor<byte>(
                    "LedTxActivityNni1", "Led Tx Activity Nni1", "LED -- Tx Activity -- NNI-1", (byte) OltGpioPurpose.LedTxActivityNni1),
                new EnumEntryDescriptor<byte>(
                    "LedRxActivityNni0", "Led Rx Activity Nni0", "LED -- Rx Activity -- NNI-0", (byte) OltGpioPurpose.LedRxActivityNni0),
                new EnumEntryDescriptor<byte>(
                    "LedRxActivityNni1", "Led Rx Activity Nni1", "LED -- Rx Activity -- NNI-1", (byte) OltGpioPurpose.LedRxActivityNni1),
                new EnumEntryDescriptor<byte>(
                    "LedSystemStatus", "Led System Status", "LED -- System Status", (byte) OltGpioPurpose.LedSystemStatus),
                new EnumEntryDescriptor<byte>(
                    "LedAlarmPon0", "Led Alarm Pon0", "LED -- Alarm PON 0", (byte) OltGpioPurpose.LedAlarmPon0),
                new EnumEntryDescriptor<byte>(
                    "LedAlarmPon1", "Led Alarm Pon1", "LED -- Alarm PON 1", (byte) OltGpioPurpose.LedAlarmPon1),
                new EnumEntryDescriptor<byte>(
                    "LedOltReady", "Led OLT Ready", "LED -- Fiber A", (byte) OltGpioPurpose.LedOltReady),
                new EnumEntryDescriptor<byte>(
                    "UserOutput0", "User Output0", "User Output 0", (byte) OltGpioPurpose.UserOutput0),
                new EnumEntryDescriptor<byte>(
                    "UserOutput1", "User Output1", "User Output 1", (byte) OltGpioPurpose.UserOutput1),
                new EnumEntryDescriptor<byte>(
                    "UserOutput2", "User Output2", "User Output 2", (byte) OltGpioPurpose.UserOutput2),
                new EnumEntryDescriptor<byte>(
                    "UserOutput3", "User Output3", "User Output 3", (byte) OltGpioPurpose.UserOutput3),
                new EnumEntryDescriptor<byte>(
                    "UserOutput4", "User Output4", "User Output 4", (byte) OltGpioPurpose.UserOutput4),
                new EnumEntryDescriptor<byte>(
                    "UserOutput5", "User Output5", "User Output 5", (byte) OltGpioPurpose.UserOutput5),
                new EnumEntryDescriptor<byte>(
                    "UserOutput6", "User Output6", "User Output 6", (byte) OltGpioPurpose.UserOutput6),
                new EnumEntryDescriptor<byte>(
                    "UserOutput7", "User Output7", "User Output 7", (byte) OltGpioPurpose.UserOutput7),
                new EnumEntryDescriptor<byte>(
                    "UserOutput8", "User Output8", "User Output 8", (byte) OltGpioPurpose.UserOutput8),
                new EnumEntryDescriptor<byte>(
                    "UserOutput9", "User Output9", "User Output 9", (byte) OltGpioPurpose.UserOutput9),
                new EnumEntryDescriptor<byte>(
                    "UserOutput10", "User Output10", "User Output 10", (byte) OltGpioPurpose.UserOutput10),
                new EnumEntryDescriptor<byte>(
                    "UserOutput11", "User Output11", "User Output 11", (byte) OltGpioPurpose.UserOutput11),
                new EnumEntryDescriptor<byte>(
                    "UserOutput12", "User Output12", "User Output 12", (byte) OltGpioPurpose.UserOutput12),
                new EnumEntryDescriptor<byte>(
                    "UserOutput13", "User Output13", "User Output 13", (byte) OltGpioPurpose.UserOutput13),
                new EnumEntryDescriptor<byte>(
                    "UserOutput14", "User Output14", "User Output 14", (byte) OltGpioPurpose.UserOutput14),
                new EnumEntryDescriptor<byte>(
                    "UserOutput15", "User Output15", "User Output 15", (byte) OltGpioPurpose.UserOutput15),
                new EnumEntryDescriptor<byte>(
                    "UserOutput16", "User Output16", "User Output 16", (byte) OltGpioPurpose.UserOutput16),
                new EnumEntryDescriptor<byte>(
                    "UserOutput17", "User Output17", "User Output 17", (byte) OltGpioPurpose.UserOutput17),
                new EnumEntryDescriptor<byte>(
                    "UserOutput18", "User Output18", "User Output 18", (byte) OltGpioPurpose.UserOutput18),
                new EnumEntryDescriptor<byte>(
                    "UserOutput19", "User Output19", "User Output 19", (byte) OltGpioPurpose.UserOutput19),
                new EnumEntryDescriptor<byte>(
                    "UserOutput20", "User Output20", "User Output 20", (byte) OltGpioPurpose.UserOutput20),
                new EnumEntryDescriptor<byte>(
                    "UserOutput21", "User Output21", "User Output 21", (byte) OltGpioPurpose.UserOutput21),
                new EnumEntryDescriptor<byte>(
                    "UserOutput22", "User Output22", "User Output 22", (byte) OltGpioPurpose.UserOutput22),
                new EnumEntryDescriptor<byte>(
                    "UserOutput23", "User Output23", "User Output 23", (byte) OltGpioPurpose.UserOutput23),
                new EnumEntryDescriptor<byte>(
                    "UserOutput24", "User Output24", "User Output 24", (byte) OltGpioPurpose.UserOutput24),
                new EnumEntryDescriptor<byte>(
                    "UserOutput25", "User Output25", "User Output 25", (byte) OltGpioPurpose.UserOutput25),
                new EnumEntryDescriptor<byte>(
                    "UserOutput26", "User Output26", "User Output 26", (byte) OltGpioPurpose.UserOutput26),
                new EnumEntryDescriptor<byte>(
                    "UserOutput27", "User Output27", "User Output 27", (byte) OltGpioPurpose.UserOutput27),
                new EnumEntryDescriptor<byte>(
                    "UserOutput28", "User Output28", "User Output 28", (byte) OltGpioPurpose.UserOutput28),
                new EnumEntryDescriptor<byte>(
                    "UserOutput29", "User Output29", "User Output 29", (byte) OltGpioPurpose.UserOutput29),
                new EnumEntryDescriptor<byte>(
                    "UserOutput30", "User Output30", "User Output 30", (byte) OltGpioPurpose.UserOutput30),
                new EnumEntryDescriptor<byte>(
                    "UserOutput31", "User Output31", "User Output 31", (byte) OltGpioPurpose.UserOutput31),
                new EnumEntryDescriptor<byte>(
                    "OpticalTxEnablePon0", "Optical Tx Enable Pon0", "Optical Tx Enable -- PON 0", (byte) OltGpioPurpose.OpticalTxEnablePon0),
                new EnumEntryDescriptor<byte>(
                    "OpticalTxEnablePon1", "Optical Tx Enable Pon1", "Optical Tx Enable -- PON 1", (byte) OltGpioPurpose.OpticalTxEnablePon1),
                new EnumEntryDescriptor<byte>(
                    "Pon0SpeedSelect", "Pon0 Speed Select", "PON 0 -- Speed Select", (byte) OltGpioPurpose.Pon0SpeedSelect),
                new EnumEntryDescriptor<byte>(
                    "Pon1SpeedSelect", "Pon1 Speed Select", "PON 1 -- Speed Select", (byte) OltGpioPurpose.Pon1SpeedSelect),
                new EnumEntryDescriptor<byte>(
                    "Tms", "Tms", "TMS", (byte) OltGpioPurpose.Tms),
                new EnumEntryDescriptor<byte>(
                    "Tck", "Tck", "TCK", (byte) OltGpioPurpose.Tck),
                new EnumEntryDescriptor<byte>(
                    "Tdi", "Tdi", "TDI", (byte) OltGpioPurpose.Tdi),
                new EnumEntryDescriptor<byte>(
                    "Pon0Enable1G", "Pon0 Enable1 G", "PON 0 -- Enable 1G", (byte) OltGpioPurpose.Pon0Enable1G),
                new EnumEntryDescriptor<byte>(
                    "Pon0Enable2G", "Pon0 Enable2 G", "PON 0 -- Enable 2G", (byte) OltGpioPurpose.Pon0Enable2G),
                new EnumEntryDescriptor<byte>(
                    "Pon1Enable1G", "Pon1 Enable1 G", "PON 1 -- Enable 1G", (byte) OltGpioPurpose.Pon1Enable1G),
                new EnumEntryDescriptor<byte>(
                    "Pon1Enable2G", "Pon1 Enable2 G", "PON 1 -- Enable 2G", (byte) OltGpioPurpose.Pon1Enable2G),
                new EnumEntryDescriptor<byte>(
                    "Pon0SyncEn1G", "Pon0 Sync En1 G", "PON 0 -- Enable Sync for 1G", (byte) OltGpioPurpose.Pon0SyncEn1G),
                new EnumEntryDescriptor<byte>(
                    "Pon1SyncEn1G", "Pon1 Sync En1 G", "PON 1 -- Enable Sync for 1G", (byte) OltGpioPurpose.Pon1SyncEn1G),
                new EnumEntryDescriptor<byte>(
                    "Pon0LockToRxData", "Pon0 Lock To Rx Data", "PON 0 -- Lock to RX Data", (byte) OltGpioPurpose.Pon0LockToRxData),
                new EnumEntryDescriptor<byte>(
                    "Pon1LockToRxData", "Pon1 Lock To Rx Data", "PON 1 -- Lock to RX Data", (byte) OltGpioPurpose.Pon1LockToRxData),
                new EnumEntryDescriptor<byte>(
                    "FlashProtect", "Flash Protect", "Flash Protect", (byte) OltGpioPurpose.FlashProtect)
            };
        }
    }
}
