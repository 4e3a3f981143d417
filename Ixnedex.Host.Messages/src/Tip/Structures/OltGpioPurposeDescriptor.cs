/*
 * Describes the OltGpioPurpose enumeration to the message framework as a byte-backed enum filed
 * under Categories.OltLowLevel. The constructor supplies the descriptor's identity to the
 * EnumDescriptor base, and GetEntries returns the table of purpose codes a GPIO pin can be given.
 * The codes fall into bands separated by unused ranges: zero for an unused pin, then numbered user
 * inputs, then status, alarm and monitoring signals. After those come I2C and LED pins, numbered
 * user outputs, and per-PON control lines. Every code fits in one byte, and the highest one listed
 * is 212.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///   An GPIO purpose on an IC
    /// </summary>
    internal class OltGpioPurposeDescriptor : EnumDescriptor<OltGpioPurpose, byte>
      {
        /// <summary>
        /// Passes the fixed identifier, display name, description and Categories.OltLowLevel to the
        /// base constructor; the trailing false goes through unchanged and is the only non-text
        /// argument.
        /// </summary>
        public OltGpioPurposeDescriptor()
          : base("OltGpioPurpose",
            "OLT Gpio Purpose",
            @"OLT GPIO purpose codes",
            Categories.OltLowLevel, false)
          {
          }

        /// <summary>
        /// Creates a new array and new entry objects on every call, so callers may keep or change
        /// the result without affecting other callers. Each entry is built from the identifier,
        /// short display name, longer description and byte code, in that order. Because the
        /// underlying type is byte, any new code must stay within 0 to 255.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
          {
            // Entries are listed in ascending code order, and no code appears twice. User inputs
            // are offset by one from their index, so UserInput5 is 6 and UserInput31 is 32. User
            // outputs start at 160, so UserOutput5 is 160 + 5 = 165 and UserOutput31 is 191. Codes
            // 44 to 48, 52, 57 to 91, 108 to 159 and 199 have no entry. Most per-port purposes
            // come in adjacent pairs for port 0 and port 1: OpticalTxDegradePon0 is 40 and Pon1 is
            // 41, and FailPon0 is 211 and FailPon1 is 212.
            return new[]
          {    
               new EnumEntryDescriptor<byte>("Unused", "Unused", "Pin is not in use", (byte)0),
               new EnumEntryDescriptor<byte>("UserInput0", "User Input0", "User Input 0", (byte)1), 
               new EnumEntryDescriptor<byte>("UserInput1", "User Input1", "User Input 1", (byte)2), 
               new EnumEntryDescriptor<byte>("UserInput2", "User Input2", "User Input 2", (byte)3), 
               new EnumEntryDescriptor<byte>("UserInput3", "User Input3", "User Input 3", (byte)4), 
               new EnumEntryDescriptor<byte>("UserInput4", "User Input4", "User Input 4", (byte)5), 
               new EnumEntryDescriptor<byte>("UserInput5", "User Input5", "User Input 5", (byte)6), 
               new EnumEntryDescriptor<byte>("UserInput6", "User Input6", "User Input 6", (byte)7), 
               new EnumEntryDescriptor<byte>("UserInput7", "User Input7", "User Input 7", (byte)8), 
               new EnumEntryDescriptor<byte>("UserInput8", "User Input8", "User Input 8", (byte)9), 
               new EnumEntryDescriptor<byte>("UserInput9", "User Input9", "User Input 9", (byte)10), 
               new EnumEntryDescriptor<byte>("UserInput10", "User Input10", "User Input 10", (byte)11), 
               new EnumEntryDescriptor<byte>("UserInput11", "User Input11", "User Input 11", (byte)12), 
               new EnumEntryDescriptor<byte>("UserInput12", "User Input12", "User Input 12", (byte)13), 
               new EnumEntryDescriptor<byte>("UserInput13", "User Input13", "User Input 13", (byte)14), 
               new EnumEntryDescriptor<byte>("UserInput14", "User Input14", "User Input 14", (byte)15), 
               new EnumEntryDescriptor<byte>("UserInput15", "User Input15", "User Input 15", (byte)16), 
               new EnumEntryDescriptor<byte>("UserInput16", "User Input16", "User Input 16", (byte)17), 
               new EnumEntryDescriptor<byte>("UserInput17", "User Input17", "User Input 17", (byte)18),     
               new EnumEntryDescriptor<byte>("UserInput18", "User Input18", "User Input 18", (byte)19),  
               new EnumEntryDescriptor<byte>("UserInput19", "User Input19", "User Input 19", (byte)20), 
               new EnumEntryDescriptor<byte>("UserInput20", "User Input20", "User Input 20", (byte)21), 
               new EnumEntryDescriptor<byte>("UserInput21", "User Input21", "User Input 21", (byte)22), 
               new EnumEntryDescriptor<byte>("UserInput22", "User Input22", "User Input 22", (byte)23), 
               new EnumEntryDescriptor<byte>("UserInput23", "User Input23", "User Input 23", (byte)24), 
               new EnumEntryDescriptor<byte>("UserInput24", "User Input24", "User Input 24", (byte)25), 
               new EnumEntryDescriptor<byte>("UserInput25", "User Input25", "User Input 25", (byte)26), 
               new EnumEntryDescriptor<byte>("UserInput26", "User Input26", "User Input 26", (byte)27), 
               new EnumEntryDescriptor<byte>("UserInput27", "User Input27", "User Input 27", (byte)28), 
               new EnumEntryDescriptor<byte>("UserInput28", "User Input28", "User Input 28", (byte)29), 
               new EnumEntryDescriptor<byte>("UserInput29", "User Input29", "User Input 29", (byte)30), 
               new EnumEntryDescriptor<byte>("UserInput30", "User Input30", "User Input 30", (byte)31),
               new EnumEntryDescriptor<byte>("UserInput31", "User Input31", "User Input 31", (byte)32), 
               new EnumEntryDescriptor<byte>("StatsOff", "Stats Off", "Stats Off", (byte)33), 
               new EnumEntryDescriptor<byte>("Baud57600", "Baud57600", "Baud 57600", (byte)34), 
               new EnumEntryDescriptor<byte>("CliOnly", "Cli Only", "CLI Only Mode", (byte)35), 
               new EnumEntryDescriptor<byte>("ResetOlt", "Reset OLT", "Reset OLT", (byte)36),
               new EnumEntryDescriptor<byte>("AlarmTemperature", "Alarm Temperature", "Alarm -- Temperature", (byte)37), 
               new EnumEntryDescriptor<byte>("AlarmPower", "Alarm Power", "Alarm -- Power", (byte)38), 
               new EnumEntryDescriptor<byte>("PulseHandler", "Pulse Handler", "Pulse Handler", (byte)39), 
               new EnumEntryDescriptor<byte>("OpticalTxDegradePon0", "Optical Tx Degrade Pon0", "Optical Tx Degrade -- PON 0", (byte)40), 
               new EnumEntryDescriptor<byte>("OpticalTxDegradePon1", "Optical Tx Degrade Pon1", "Optical Tx Degrade -- PON 1", (byte)41), 
               new EnumEntryDescriptor<byte>("OpticalTxFailurePon0", "Optical Tx Failure Pon0", "Optical Tx Failure -- PON 0", (byte)42),     
               new EnumEntryDescriptor<byte>("OpticalTxFailurePon1", "Optical Tx Failure Pon1", "Optical Tx Failure -- PON 1", (byte)43), 
               new EnumEntryDescriptor<byte>("UserAlarm0", "User Alarm0", "User Alarm 0", (byte)49), 
               new EnumEntryDescriptor<byte>("UserAlarm1", "User Alarm1", "User Alarm 1", (byte)50), 
               new EnumEntryDescriptor<byte>("Tdo", "Tdo", "TDO", (byte)51), 
               new EnumEntryDescriptor<byte>("OptMonAckPort0", "Opt Mon Ack Port0", "Optical Monitoring Ack Port 0", (byte)53), 
               new EnumEntryDescriptor<byte>("OptMonAckPort1", "Opt Mon Ack Port1", "Optical Monitoring Ack Port 1", (byte)54), 
               new EnumEntryDescriptor<byte>("TriggerPSPon0", "Trigger PS PON-0", "PON-0 -- Input Protection Switching Trigger", (byte)55), 
               new EnumEntryDescriptor<byte>("TriggerPSPon1", "Trigger PS PON-1", "PON-1 -- Input Protection Switching Trigger", (byte)56), 
               new EnumEntryDescriptor<byte>("I2c_Sda1", "I2c_ Sda1", "I2C -- SDA1", (byte)92), 
               new EnumEntryDescriptor<byte>("I2c_Scl1", "I2c_ Scl1", "I2C -- SCL1", (byte)93), 
               new EnumEntryDescriptor<byte>("I2c_Sda0", "I2c_ Sda0", "I2C -- SDA0", (byte)94),     
               new EnumEntryDescriptor<byte>("I2c_Scl0", "I2c_ Scl0", "I2C -- SCL0", (byte)95), 
               new EnumEntryDescriptor<byte>("LedLinkRegisteredPon0", "Led Link Registered Pon0", "LED -- Link Registered -- PON 0", (byte)96), 
               new EnumEntryDescriptor<byte>("LedLinkRegisteredPon1", "Led Link Registered Pon1", "LED -- Link Registered -- PON 1", (byte)97), 
               new EnumEntryDescriptor<byte>("LedSpeedPon0", "Led Speed Pon0", "LED -- Speed -- PON 0", (byte)98),     
               new EnumEntryDescriptor<byte>("LedSpeedPon1", "Led Speed Pon1", "LED -- Speed -- PON 1", (byte)99), 
               new EnumEntryDescriptor<byte>("LedTxActivityNni0", "Led Tx Activity Nni0", "LED -- Tx Activity -- NNI-0", (byte)100), 
               new EnumEntryDescriptor<byte>("LedTxActivityNni1", "Led Tx Activity Nni1", "LED -- Tx Activity -- NNI-1", (byte)101), 
               new EnumEntryDescriptor<byte>("LedRxActivityNni0", "Led Rx Activity Nni0", "LED -- Rx Activity -- NNI-0", (byte)102), 
               new EnumEntryDescriptor<byte>("LedRxActivityNni1", "Led Rx Activity Nni1", "LED -- Rx Activity -- NNI-1", (byte)103), 
               new EnumEntryDescriptor<byte>("LedSystemStatus", "Led System Status", "LED -- System Status", (byte)104), 
               new EnumEntryDescriptor<byte>("LedAlarmPon0", "Led Alarm Pon0", "LED -- Alarm PON 0", (byte)105), 
               new EnumEntryDescriptor<byte>("LedAlarmPon1", "Led Alarm Pon1", "LED -- Alarm PON 1", (byte)106), 
               new EnumEntryDescriptor<byte>("LedOltReady", "Led OLT Ready", "LED -- Fiber A", (byte)107), 
               new EnumEntryDescriptor<byte>("UserOutput0", "User Output0", "User Output 0", (byte)160),     
               new EnumEntryDescriptor<byte>("UserOutput1", "User Output1", "User Output 1", (byte)161), 
               new EnumEntryDescriptor<byte>("UserOutput2", "User Output2", "User Output 2", (byte)162), 
               new EnumEntryDescriptor<byte>("UserOutput3", "User Output3", "User Output 3", (byte)163), 
               new EnumEntryDescriptor<byte>("UserOutput4", "User Output4", "User Output 4", (byte)164), 
               new EnumEntryDescriptor<byte>("UserOutput5", "User Output5", "User Output 5", (byte)165),     
               new EnumEntryDescriptor<byte>("UserOutput6", "User Output6", "User Output 6", (byte)166), 
               new EnumEntryDescriptor<byte>("UserOutput7", "User Output7", "User Output 7", (byte)167), 
               new EnumEntryDescriptor<byte>("UserOutput8", "User Output8", "User Output 8", (byte)168), 
               new EnumEntryDescriptor<byte>("UserOutput9", "User Output9", "User Output 9", (byte)169), 
               new EnumEntryDescriptor<byte>("UserOutput10", "User Output10", "User Output 10", (byte)170), 
               new EnumEntryDescriptor<byte>("UserOutput11", "User Output11", "User Output 11", (byte)171), 
               new EnumEntryDescriptor<byte>("UserOutput12", "User Output12", "User Output 12", (byte)172), 
               new EnumEntryDescriptor<byte>("UserOutput13", "User Output13", "User Output 13", (byte)173), 
               new EnumEntryDescriptor<byte>("UserOutput14", "User Output14", "User Output 14", (byte)174), 
               new EnumEntryDescriptor<byte>("UserOutput15", "User Output15", "User Output 15", (byte)175), 
               new EnumEntryDescriptor<byte>("UserOutput16", "User Output16", "User Output 16", (byte)176), 
               new EnumEntryDescriptor<byte>("UserOutput17", "User Output17", "User Output 17", (byte)177), 
               new EnumEntryDescriptor<byte>("UserOutput18", "User Output18", "User Output 18", (byte)178), 
               new EnumEntryDescriptor<byte>("UserOutput19", "User Output19", "User Output 19", (byte)179), 
               new EnumEntryDescriptor<byte>("UserOutput20", "User Output20", "User Output 20", (byte)180), 
               new EnumEntryDescriptor<byte>("UserOutput21", "User Output21", "User Output 21", (byte)181), 
               new EnumEntryDescriptor<byte>("UserOutput22", "User Output22", "User Output 22", (byte)182), 
               new EnumEntryDescriptor<byte>("UserOutput23", "User Output23", "User Output 23", (byte)183), 
               new EnumEntryDescriptor<byte>("UserOutput24", "User Output24", "User Output 24", (byte)184), 
               new EnumEntryDescriptor<byte>("UserOutput25", "User Output25", "User Output 25", (byte)185), 
               new EnumEntryDescriptor<byte>("UserOutput26", "User Output26", "User Output 26", (byte)186), 
               new EnumEntryDescriptor<byte>("UserOutput27", "User Output27", "User Output 27", (byte)187), 
               new EnumEntryDescriptor<byte>("UserOutput28", "User Output28", "User Output 28", (byte)188),     
               new EnumEntryDescriptor<byte>("UserOutput29", "User Output29", "User Output 29", (byte)189), 
               new EnumEntryDescriptor<byte>("UserOutput30", "User Output30", "User Output 30", (byte)190), 
               new EnumEntryDescriptor<byte>("UserOutput31", "User Output31", "User Output 31", (byte)191), 
               new EnumEntryDescriptor<byte>("OpticalTxEnablePon0", "Optical Tx Enable Pon0", "Optical Tx Enable -- PON 0", (byte)192), 
               new EnumEntryDescriptor<byte>("OpticalTxEnablePon1", "Optical Tx Enable Pon1", "Optical Tx Enable -- PON 1", (byte)193), 
               new EnumEntryDescriptor<byte>("Pon0SpeedSelect", "Pon0 Speed Select", "PON 0 -- Speed Select", (byte)194), 
               new EnumEntryDescriptor<byte>("Pon1SpeedSelect", "Pon1 Speed Select", "PON 1 -- Speed Select", (byte)195), 
               new EnumEntryDescriptor<byte>("Tms", "Tms", "TMS", (byte)196), 
               new EnumEntryDescriptor<byte>("Tck", "Tck", "TCK", (byte)197), 
               new EnumEntryDescriptor<byte>("Tdi", "Tdi", "TDI", (byte)198),     
               new EnumEntryDescriptor<byte>("Pon0Enable1G", "Pon0 Enable1 G", "PON 0 -- Enable 1G", (byte)200), 
               new EnumEntryDescriptor<byte>("Pon0Enable2G", "Pon0 Enable2 G", "PON 0 -- Enable 2G", (byte)201), 
               new EnumEntryDescriptor<byte>("Pon1Enable1G", "Pon1 Enable1 G", "PON 1 -- Enable 1G", (byte)202), 
               new EnumEntryDescriptor<byte>("Pon1Enable2G", "Pon1 Enable2 G", "PON 1 -- Enable 2G", (byte)203), 
               new EnumEntryDescriptor<byte>("Pon0SyncEn1G", "Pon0 Sync En1 G", "PON 0 -- Enable Sync for 1G", (byte)204),     
               new EnumEntryDescriptor<byte>("Pon1SyncEn1G", "Pon1 Sync En1 G", "PON 1 -- Enable Sync for 1G", (byte)205), 
               new EnumEntryDescriptor<byte>("Pon0LockToRxData", "Pon0 Lock To Rx Data", "PON 0 -- Lock to RX Data", (byte)206), 
               new EnumEntryDescriptor<byte>("Pon1LockToRxData", "Pon1 Lock To Rx Data", "PON 1 -- Lock to RX Data", (byte)207), 
               new EnumEntryDescriptor<byte>("FlashProtect", "Flash Protect", "Flash Protect", (byte)208), 
               new EnumEntryDescriptor<byte>("ProtectionSwitchPon0", "Protection Switch PON-0", "PON-0 -- Protection Switching Switch Control", (byte)209),     
               new EnumEntryDescriptor<byte>("ProtectionSwitchPon1", "Protection Switch PON-1", "PON-1 -- Protection Switching Switch Control", (byte)210), 
               new EnumEntryDescriptor<byte>("FailPon0", "Fail PON-0", "PON-0 -- Fail Indication", (byte)211), 
               new EnumEntryDescriptor<byte>("FailPon1", "Fail PON-1", "PON-1 -- Fail Indication", (byte)212)
           };
          }
      }
}
