namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// This enum defines the various possible purposes for a GPIO. The GPIOs are dual purpose, and can
    /// either be an input, an output, or have any of various dedicated functions. 
    /// </summary>
    public enum OltGpioPurpose : byte
    {
        /// <summary>
        /// Zero marks a pin with no function.
        /// </summary>
        Unused = 0, //!< Not used.
        /// <summary>
        /// 0 through 31 are generic input pin numbers, they may be used in any way by firmware any output can drive them.
        /// Input pins have IDs of 0x01 to 0x20. To convert between the Input Pin and GPIO IDd, apply the following 
        /// formula to the Input Pin (N):
        /// GPIO ID [31:0] =   { 2'b11, N, 1'b0, N[0], 1'b1, N[4],  2'b11, N[3:1] }
        /// These are all particular instantiations of generic input pins that have special firmware handling.
        /// </summary>
        UserInput0 = 1,
        /// <summary>
        /// UserInput0 is 1, so UserInput31 is 32. This matches the input range 0x01 to 0x20.
        /// </summary>
        UserInput1,
        UserInput2,
        UserInput3,
        UserInput4,
        UserInput5,
        UserInput6,
        UserInput7,
        UserInput8,
        UserInput9,
        UserInput10,
        UserInput11,
        UserInput12,
        UserInput13,
        UserInput14,
        UserInput15,
        UserInput16,
        UserInput17,
        UserInput18,
        UserInput19,
        UserInput20,
        UserInput21,
        UserInput22,
        UserInput23,
        UserInput24,
        UserInput25,
        UserInput26,
        UserInput27,
        UserInput28,
        UserInput29,
        UserInput30,
        UserInput31,

        /// <summary>
        /// The dedicated functions start at 33. Values 44 to 48, 52 and 57 to 91 have no name.
        /// </summary>
        StatsOff = 33,    //!< Disables output of statistics
        Baud57600 = 34,   //!< Changes UART rate to 57600
        CliOnly = 35,
        ResetOlt = 36,    //!< Resets the OLT (GPIO must transition from 0 to 1).
        AlarmTemperature = 37, //!< Sets the value and the polarity of the temperature alarm pin.
        AlarmPower = 38, //!< Sets the value and the polarity of the power output sagging alarm.
        PulseHandler = 39,
        OpticalTxDegradePon0 = 40, //!< Signals fail from Tx power for given Pon port.
        OpticalTxDegradePon1 = 41,
        OpticalTxFailurePon0 = 42, //!< Optical Tx bias current has crossed threshold.
        OpticalTxFailurePon1 = 43,
        
        /// <summary>
        /// Only two user alarms are named: 49 and 50.
        /// </summary>
        UserAlarm0 = 49,
        UserAlarm1 = 50,

        Tdo = 51,
        
        /// <summary>
        /// Value 52 is skipped between Tdo and OptMonAckPort0.
        /// </summary>
        OptMonAckPort0 = 53,
        OptMonAckPort1 = 54,
        TriggerPSPon0 = 55,
        TriggerPSPon1 = 56,

        /// <summary>
        /// Pin polarity differs: for Sda1, 1 releases and 0 drives low; for Scl1, 1 drives high and
        /// 0 releases.
        /// </summary>
        I2c_Sda1 = 92,  //!< Behaves like an open drain. Setting the output to 1 will release the pin
        // Setting the output to 0 will drive the pin low.
        I2c_Scl1 = 93,  //!< Setting the output to 1 will drive the pin high.
        // Setting the output to 0 will release the pin. 
        I2c_Sda0,
        /// <summary>
        /// The implicit values continue from 93: I2c_Sda0 is 94 and I2c_Scl0 is 95.
        /// </summary>
        I2c_Scl0,

        /// <summary>
        /// The LEDs run from 96 to 107, which is LedOltReady.
        /// </summary>
        LedLinkRegisteredPon0 = 96,
        LedLinkRegisteredPon1,
        LedSpeedPon0,
        LedSpeedPon1,
        LedTxActivityNni0,
        LedTxActivityNni1,
        LedRxActivityNni0,
        LedRxActivityNni1,
        LedSystemStatus,
        LedAlarmPon0,
        LedAlarmPon1,
        LedOltReady,

        /// <summary>
        /// UserOutput0 is 160, so UserOutput31 is 191, directly before 192.
        /// </summary>
        UserOutput0 = 160,    //!< These GPIOs are a generic pass-through modes, and behave just like USER_OUTPUT1...31 but without side-effects.
        UserOutput1,
        UserOutput2,
        UserOutput3,
        UserOutput4,
        UserOutput5,
        UserOutput6,
        UserOutput7,
        UserOutput8,
        UserOutput9,
        UserOutput10,
        UserOutput11,
        UserOutput12,
        UserOutput13,
        UserOutput14,
        UserOutput15,
        UserOutput16,
        UserOutput17,
        UserOutput18,
        UserOutput19,
        UserOutput20,
        UserOutput21,
        UserOutput22,
        UserOutput23,
        UserOutput24,
        UserOutput25,
        UserOutput26,
        UserOutput27,
        UserOutput28,
        UserOutput29,
        UserOutput30,
        UserOutput31,
        /// <summary>
        /// OpticalTxEnablePon1 is 193.
        /// </summary>
        OpticalTxEnablePon0 = 192,  //!< If using external burst control, set high to enable burst, low to disable burst.
        OpticalTxEnablePon1, //!< When QoS-oriented burst control is enabled (which is not the case for Lorretor OLTs)
        //!< this pin acts as a user output, and these commands have no effect.
        /// <summary>
        /// Forces LORRETOR Jaguar to drive inverted NNI_SEL to host and force far end to eject if supported */
        /// Forces LORRETOR Jaguar to drive normal NNI_SEL to host */
        /// </summary>
        Pon0SpeedSelect = 194,
        /// <summary>
        /// Pon1SpeedSelect is 195.
        /// </summary>
        Pon1SpeedSelect,

        /// <summary>
        /// Value 199 is skipped after the 196 to 198 pins.
        /// </summary>
        Tms = 196,
        Tck = 197,
        Tdi = 198,

        /// <summary>
        /// Explicit values 200 to 212. Each PON has its own pin.
        /// </summary>
        Pon0Enable1G = 200,
        Pon0Enable2G = 201,
        Pon1Enable1G = 202,
        Pon1Enable2G = 203,
        Pon0SyncEn1G = 204,
        Pon1SyncEn1G = 205,
        Pon0LockToRxData = 206, //!< Connects to the external LockToRefP/N port on the OLT
        Pon1LockToRxData = 207, //!< Connects to the external LockToRefP/N port on the OLT
        FlashProtect = 208,     //!< Connects to the FLASH WP input. Set to 0 to permit Flash writes when permitted
        ProtectionSwitchPon0 = 209, //!< Indicates that the PON0 PORT is the protection port
        ProtectionSwitchPon1 = 210, //!< Indicates that the PON1 PORT is the protection port
        FailPon0 = 211, //!< Driving this low causes a protection switch on the protection PON.
        FailPon1 = 212, //!< Driving this low causes a protection switch on the protection PON.
    }
}
