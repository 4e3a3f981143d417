using System;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.OnuLowLevel
{
    /// <summary>
    /// Only a Set classifier is declared, so this message can only be sent, not read back. A
    /// duration of 0xFF is documented as a permanent shutdown, so any longer timed shutdown cannot
    /// be expressed in this byte.
    /// </summary>
    [Comment("ONU optical transmit power management")]
    [TkMessageClassifier(0x01ac, MessageTypes.Set)]
    public class TkOnuOpticalTxPower : TkMessage
    {
        /// <summary>
        /// ONU
        /// </summary>
        [Comment("ONU")]
        [MessageField(PackAttributes.Utilities | PackAttributes.MacAddress | PackAttributes.Address)]
        public TkMacAddr onu;

        /// <summary>
        /// Power off
        /// </summary>
        [Comment("Whether or not the transmit power is shut off")]
        [MessageField(PackAttributes.Payload | PackAttributes.Boolean | PackAttributes.Utilities)]
        public bool powerOff;

        /// <summary>
        /// Shut off duration
        /// </summary>
        [Comment("How long to shut the power off, in seconds -- a value of 0xFF implies permanently")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public byte duration;
    }
    #region OnuLowLevel messages
    /// <summary>
    /// Sets the mode of each ONU GPIO.
    /// </summary>
    [TkMessageClassifier(0x005c, MessageTypes.Set)]
    [TkMessageClassifier(0x005b, MessageTypes.Get)]
    [Comment("ONU GPIO mode")]
    public class TkOnuGpioMode : TkMessage
    {
        /// <summary>
        /// ONU
        /// </summary>
        [Comment("ONU")]
        [MessageField(PackAttributes.Utilities | PackAttributes.MacAddress | PackAttributes.Address)]
        public TkMacAddr onu;

        /// <summary>
        /// GPIO alert flags
        /// </summary>
        [Comment("Ports to generate alert on. ")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        public uint alerts;
    }

    /// <summary>
    /// Gets status of GPIO inputs and writes new outputs.
    /// </summary>
    [TkMessageClassifier(0x005d, MessageTypes.Get)]
    [TkMessageClassifier(0x005e, MessageTypes.Set)]
    [Comment("ONU GPIO data")]
    public class TkOnuGpioData : TkMessage
    {
        /// <summary>
        /// ONU
        /// </summary>
        [Comment("ONU")]
        [MessageField(PackAttributes.Utilities | PackAttributes.MacAddress | PackAttributes.Address)]
        public TkMacAddr onu;

        /// <summary>
        /// Ports to poll
        /// </summary>
        [Comment("Ports to request status for")]
        [MessageField(PackAttributes.Address | PackAttributes.Uint32 | PackAttributes.Utilities)]
        public uint requestPorts;

        /// <summary>
        /// Bit mask of GPIO status that was polled
        /// </summary>
        [Comment("Returned status data")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        public uint reqPortsStatus;
    }

    /// <summary>
    /// Perform MDIO read or write method in ONU MAC
    /// </summary>
    [TkMessageClassifier(0x0062, MessageTypes.Get)]
    [TkMessageClassifier(0x0063, MessageTypes.Set)]
    [Comment("ONU MDIO register read/write")]
    public class TkOnuMdioReg : TkMessage
    {
        /// <summary>
        /// ONU out-of-band port
        /// </summary>
        [Comment("ONU port")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Address | PackAttributes.Uint16)]
        public TkPortLabel port;

        /// <summary>
        /// Register number
        /// </summary>
        [Comment("Register number")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Address | PackAttributes.Uint16)]
        public ushort reg;

        /// <summary>
        /// Register bit mask
        /// </summary>
        [Comment("Register bit mask")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Payload | PackAttributes.Uint16)]
        public ushort mask;

        /// <summary>
        /// Register value
        /// </summary>
        [Comment("Register value")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Payload | PackAttributes.Uint16)]
        public ushort val;
    }

    /// <summary>
    /// Perform MDIO read or write method in ONU MAC
    /// </summary>
    [TkMessageClassifier(0x0090, MessageTypes.Set)]
    [TkMessageClassifier(0x008f, MessageTypes.Get)]
    [Comment("ONU MDIO PHY addressable register read/write")]
    public class TkOnuPhyMdioReg : TkMessage
    {
        /// <summary>
        /// ONU
        /// </summary>
        [Comment("ONU")]
        [MessageField(PackAttributes.Utilities | PackAttributes.MacAddress | PackAttributes.Address)]
        public TkMacAddr onu;

        /// <summary>
        /// Phy Addr
        /// </summary>
        [Comment("Phy Addr")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Address | PackAttributes.Uint8)]
        public byte phyAddr;

        /// <summary>
        /// Register number
        /// </summary>
        [Comment("Register number")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Address | PackAttributes.Uint16)]
        public ushort reg;

        /// <summary>
        /// Register bit mask
        /// </summary>
        [Comment("Register bit mask")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Payload | PackAttributes.Uint16)]
        public ushort mask;

        /// <summary>
        /// Register value
        /// </summary>
        [Comment("Register value")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Payload | PackAttributes.Uint16)]
        public ushort val;
    }

    /// <summary>
    /// TK I2C read message
    /// </summary>
    [TkMessageClassifier(0x0066, MessageTypes.Get)]
    [Comment("ONU I2c read")]
    public class TkOnuI2cRead : TkMessage
    {
        /// <summary>
        /// Target ONU
        /// </summary>
        [Comment("ONU that has the I2C device")]
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        public TkMacAddr onu;

        /// <summary>
        /// I2C device address
        /// </summary>
        [Comment("I2C device address")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public byte i2cDeviceAddr;

        /// <summary>
        /// Number of bytes to read
        /// </summary>
        [Comment("Number of bytes to read from the I2C device")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public ushort numBytesToRead;

        /// <summary>
        /// I2C internal device address
        /// </summary>
        [Comment("I2C internal device address")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities), TkMaxLength(256), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkCountListU8<byte> internalDevAddr;

        /// <summary>
        /// Data returned from device
        /// </summary>
        [Comment("Data returned from the I2C device")]
        [MessageField(PackAttributes.Data | PackAttributes.Utilities), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkCountListU16<byte> returnedData;
    }

    /// <summary>
    /// TK I2C write message
    /// </summary>
    [TkMessageClassifier(0x0067, MessageTypes.Post)]
    [Comment("ONU I2c write")]
    public class TkOnuI2cWrite : TkMessage
    {
        /// <summary>
        /// Target ONU
        /// </summary>
        [Comment("ONU that has the I2C device")]
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        public TkMacAddr onu;

        /// <summary>
        /// I2C device address
        /// </summary>
        [Comment("I2C device address")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public byte i2cDeviceAddr;

        /// <summary>
        /// Data to write to the I2C device
        /// </summary>
        [Comment("Data to write to the I2C device")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkCountListU16<byte> toWrite;
    }

    /// <summary>
    /// NVS Scratchpad
    /// </summary>
    [TkMessageClassifier(0x012f, MessageTypes.Get)]
    [TkMessageClassifier(0x0130, MessageTypes.Set)]
    [Comment("ONU NVS scratchpad")]
    public class TkOnuScratchpad : TkMessage
    {
        /// <summary>
        /// Target ONU
        /// </summary>
        [Comment("ONU that has the I2c device")]
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        public TkMacAddr onu;

        /// <summary>
        /// Scratchpad data
        /// </summary>
        [Comment("Scratchpad data blob")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> data;
    }

    /// <summary>
    /// Disable/shutdown the laser transmitter at the ONU
    /// </summary>
    [TkMessageClassifier(0x022e, MessageTypes.Post)]
    [Comment("Shuts down the laser transmitter on an ONU (or all ONUs), over the broadcast channel")]
    public class TkOnuShutdownLaser : TkMessage
    {
        /// <summary>
        /// OLT EPON port
        /// </summary>
        [Comment("OLT EPON port on which to send the command")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Address)]
        public TkPortLabel oltEponPort;

        /// <summary>
        /// ONU MAC address
        /// </summary>
        [Comment("MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.")]
        [MessageField(PackAttributes.MacAddress | PackAttributes.Utilities | PackAttributes.Payload)]
        public TkMacAddr onuMac;

        /// <summary>
        /// ONU shutdown time
        /// </summary>
        [Comment("The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.")]
        [MessageField(PackAttributes.Utilities | PackAttributes.Payload)]
        public ushort shutdownTime;
    }
    #endregion
}
