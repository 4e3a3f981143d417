
/*
 * Maps each OLT GPIO pin function to a byte code. Members without an explicit value take the
 * previous value plus one, so user inputs and user outputs form two contiguous blocks of 32, while
 * the fixed-function codes are set explicitly with gaps between them. Many functions come in PON 0
 * / PON 1 or NNI-0 / NNI-1 pairs on consecutive codes. Because the underlying type is byte, no
 * code may exceed 255.
 */
namespace VelvaLin.OltLowLevel
{
    [Comment("OLT GPIO purpose codes")]
    public enum TkOltGpioPurpose : byte
    {
        [Comment("Pin is not in use")]
        Unused = 0,
        /// <summary>
        /// UserInput0 through UserInput31 count up from Unused = 0, taking 1 to 32, for example
        /// UserInput5 = 6 and UserInput31 = 32; inserting a member in this block renumbers every
        /// later input.
        /// </summary>
        [Comment("User Input 0")]
        UserInput0,
        [Comment("User Input 1")]
        UserInput1,
        [Comment("User Input 2")]
        UserInput2,
        [Comment("User Input 3")]
        UserInput3,
        [Comment("User Input 4")]
        UserInput4,
        [Comment("User Input 5")]
        UserInput5,
        [Comment("User Input 6")]
        UserInput6,
        [Comment("User Input 7")]
        UserInput7,
        [Comment("User Input 8")]
        UserInput8,
        [Comment("User Input 9")]
        UserInput9,
        [Comment("User Input 10")]
        UserInput10,
        [Comment("User Input 11")]
        UserInput11,
        [Comment("User Input 12")]
        UserInput12,
        [Comment("User Input 13")]
        UserInput13,
        [Comment("User Input 14")]
        UserInput14,
        [Comment("User Input 15")]
        UserInput15,
        [Comment("User Input 16")]
        UserInput16,
        [Comment("User Input 17")]
        UserInput17,
        [Comment("User Input 18")]
        UserInput18,
        [Comment("User Input 19")]
        UserInput19,
        [Comment("User Input 20")]
        UserInput20,
        [Comment("User Input 21")]
        UserInput21,
        [Comment("User Input 22")]
        UserInput22,
        [Comment("User Input 23")]
        UserInput23,
        [Comment("User Input 24")]
        UserInput24,
        [Comment("User Input 25")]
        UserInput25,
        [Comment("User Input 26")]
        UserInput26,
        [Comment("User Input 27")]
        UserInput27,
        [Comment("User Input 28")]
        UserInput28,
        [Comment("User Input 29")]
        UserInput29,
        [Comment("User Input 30")]
        UserInput30,
        [Comment("User Input 31")]
        UserInput31,
        /// <summary>
        /// StatsOff is pinned at 33, directly after UserInput31 = 32; another implicit input added
        /// above it would also get 33, and C# accepts that duplicate without error.
        /// </summary>
        [Comment("Stats Off")]
        StatsOff = 33,
        [Comment("Baud 57600")]
        Baud57600 = 34,
        [Comment("CLI Only Mode")]
        CliOnly = 35,
        [Comment("Reset OLT")]
        ResetOlt = 36,
        [Comment("Alarm -- Temperature")]
        AlarmTemperature = 37,
        [Comment("Alarm -- Power")]
        AlarmPower = 38,
        [Comment("Pulse Handler")]
        PulseHandler = 39,
        /// <summary>
        /// The optical Tx degrade and failure codes put PON 0 on even values (40, 42) and PON 1 on
        /// odd values (41, 43).
        /// </summary>
        [Comment("Optical Tx Degrade -- PON 0")]
        OpticalTxDegradePon0 = 40,
        [Comment("Optical Tx Degrade -- PON 1")]
        OpticalTxDegradePon1 = 41,
        [Comment("Optical Tx Failure -- PON 0")]
        OpticalTxFailurePon0 = 42,
        [Comment("Optical Tx Failure -- PON 1")]
        OpticalTxFailurePon1 = 43,
        /// <summary>
        /// Codes 44 to 48, 52 and 55 to 91 have no name.
        /// </summary>
        [Comment("User Alarm 0")]
        UserAlarm0 = 49,
        [Comment("User Alarm 1")]
        UserAlarm1 = 50,
        [Comment("TDO")]
        Tdo = 51,
        [Comment("Optical Monitoring Ack Port 0")]
        OptMonAckPort0 = 53,
        [Comment("Optical Monitoring Ack Port 1")]
        OptMonAckPort1 = 54,
        /// <summary>
        /// The I2C codes run from 92 to 95, with bus 1 on the lower pair and bus 0 on the upper
        /// pair.
        /// </summary>
        [Comment("I2C -- SDA1")]
        I2c_Sda1 = 92,
        [Comment("I2C -- SCL1")]
        I2c_Scl1 = 93,
        [Comment("I2C -- SDA0")]
        I2c_Sda0 = 94,
        [Comment("I2C -- SCL0")]
        I2c_Scl0 = 95,
        /// <summary>
        /// The LED codes form a contiguous block from 96 to 107; codes 108 to 159 are unnamed.
        /// </summary>
        [Comment("LED -- Link Registered -- PON 0")]
        LedLinkRegisteredPon0 = 96,
        [Comment("LED -- Link Registered -- PON 1")]
        LedLinkRegisteredPon1 = 97,
        [Comment("LED -- Speed -- PON 0")]
        LedSpeedPon0 = 98,
        [Comment("LED -- Speed -- PON 1")]
        LedSpeedPon1 = 99,
        [Comment("LED -- Tx Activity -- NNI-0")]
        LedTxActivityNni0 = 100,
        [Comment("LED -- Tx Activity -- NNI-1")]
        LedTxActivityNni1 = 101,
        [Comment("LED -- Rx Activity -- NNI-0")]
        LedRxActivityNni0 = 102,
        [Comment("LED -- Rx Activity -- NNI-1")]
        LedRxActivityNni1 = 103,
        [Comment("LED -- System Status")]
        LedSystemStatus = 104,
        [Comment("LED -- Alarm PON 0")]
        LedAlarmPon0 = 105,
        [Comment("LED -- Alarm PON 1")]
        LedAlarmPon1 = 106,
        [Comment("LED -- Fiber A")]
        LedOltReady = 107,
        /// <summary>
        /// UserOutput0 is pinned at 160, and the next 31 members count up implicitly to
        /// UserOutput31 = 191, for example UserOutput12 = 172.
        /// </summary>
        [Comment("User Output 0")]
        UserOutput0 = 160,
        [Comment("User Output 1")]
        UserOutput1,
        [Comment("User Output 2")]
        UserOutput2,
        [Comment("User Output 3")]
        UserOutput3,
        [Comment("User Output 4")]
        UserOutput4,
        [Comment("User Output 5")]
        UserOutput5,
        [Comment("User Output 6")]
        UserOutput6,
        [Comment("User Output 7")]
        UserOutput7,
        [Comment("User Output 8")]
        UserOutput8,
        [Comment("User Output 9")]
        UserOutput9,
        [Comment("User Output 10")]
        UserOutput10,
        [Comment("User Output 11")]
        UserOutput11,
        [Comment("User Output 12")]
        UserOutput12,
        [Comment("User Output 13")]
        UserOutput13,
        [Comment("User Output 14")]
        UserOutput14,
        [Comment("User Output 15")]
        UserOutput15,
        [Comment("User Output 16")]
        UserOutput16,
        [Comment("User Output 17")]
        UserOutput17,
        [Comment("User Output 18")]
        UserOutput18,
        [Comment("User Output 19")]
        UserOutput19,
        [Comment("User Output 20")]
        UserOutput20,
        [Comment("User Output 21")]
        UserOutput21,
        [Comment("User Output 22")]
        UserOutput22,
        [Comment("User Output 23")]
        UserOutput23,
        [Comment("User Output 24")]
        UserOutput24,
        [Comment("User Output 25")]
        UserOutput25,
        [Comment("User Output 26")]
        UserOutput26,
        [Comment("User Output 27")]
        UserOutput27,
        [Comment("User Output 28")]
        UserOutput28,
        [Comment("User Output 29")]
        UserOutput29,
        [Comment("User Output 30")]
        UserOutput30,
        [Comment("User Output 31")]
        UserOutput31,
        /// <summary>
        /// This code is 192, right after UserOutput31 = 191, so an output added without a value
        /// would collide with it.
        /// </summary>
        [Comment("Optical Tx Enable -- PON 0")]
        OpticalTxEnablePon0 = 192,
        [Comment("Optical Tx Enable -- PON 1")]
        OpticalTxEnablePon1 = 193,
        [Comment("PON 0 -- Speed Select")]
        Pon0SpeedSelect = 194,
        [Comment("PON 1 -- Speed Select")]
        Pon1SpeedSelect = 195,
        [Comment("TMS")]
        Tms = 196,
        [Comment("TCK")]
        Tck = 197,
        [Comment("TDI")]
        Tdi = 198,
        /// <summary>
        /// Code 199 is skipped between Tdi = 198 and Pon0Enable1G = 200.
        /// </summary>
        [Comment("PON 0 -- Enable 1G")]
        Pon0Enable1G = 200,
        [Comment("PON 0 -- Enable 2G")]
        Pon0Enable2G = 201,
        [Comment("PON 1 -- Enable 1G")]
        Pon1Enable1G = 202,
        [Comment("PON 1 -- Enable 2G")]
        Pon1Enable2G = 203,
        /// <summary>
        /// From 204 to 207 each PON 0 code is even and its PON 1 partner is the next odd value.
        /// </summary>
        [Comment("PON 0 -- Enable Sync for 1G")]
        Pon0SyncEn1G = 204,
        [Comment("PON 1 -- Enable Sync for 1G")]
        Pon1SyncEn1G = 205,
        [Comment("PON 0 -- Lock to RX Data")]
        Pon0LockToRxData = 206,
        [Comment("PON 1 -- Lock to RX Data")]
        Pon1LockToRxData = 207,
        /// <summary>
        /// FlashProtect = 208 is the highest code, leaving 209 to 255 free within the byte.
        /// </summary>
        [Comment("Flash Protect")]
        FlashProtect = 208,
    }
}
