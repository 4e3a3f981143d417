using System;
using AutoPacker;
using MeldeRo;
using Utilities;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Label that picks one ONU port for the port-scoped messages. These messages carry it as their
    /// header field, so the MAC goes on the wire before the port number.
    /// </summary>
    [Comment("TELBEZO ONU port label")]
    public class TkTelbezoOnuPortLabel : TkAutoConstruct
    {
        /// <summary>
        /// Starts as null, so a label built with the parameterless constructor has no address until
        /// one is assigned.
        /// </summary>
        [Comment("ONU MAC address")]
        [MessageField()]
        public TkMacAddr onuMac = null;
        /// <summary>
        /// The zero default leaves port 0 selected until the value is set.
        /// </summary>
        [Comment("ONU port")]
        [MessageField()]
        public TkTelbezoOnuPort port = 0;

        /// <summary>
        /// Parameterless constructor, so the framework can build an empty label and fill its fields
        /// when unpacking.
        /// </summary>
        public TkTelbezoOnuPortLabel()
        { }
        /// <summary>
        /// Wraps the MAC in a TkMacAddr and casts the int straight to TkTelbezoOnuPort. The cast does
        /// no range check, so an out-of-range portNum is packed unchanged.
        /// </summary>
        public TkTelbezoOnuPortLabel(MacAddress macIn, int portNum)
        {
            // A new TkMacAddr is built from macIn, so later changes made through this label go to
            // that wrapper rather than to the caller's MacAddress object.
            onuMac = new TkMacAddr(macIn);
            // An explicit cast is needed because TkTelbezoOnuPort is a distinct type from int.
            port = (TkTelbezoOnuPort)portNum;
        }
    }
    /// <summary>
    /// Parameters for TELBEZO "get ONU firmware version" TLV
    /// </summary>
    [Comment("Parameters for TELBEZO \"get ONU firmware version\" TLV")]
    public class TkTelbezoOnuFirmwareVersionParams : TkAutoConstruct
    {
        /// <summary>
        /// Firmware version (ASCII)
        /// </summary>
        [Comment("Firmware version (ASCII)")]
        [MessageField()]
        public readonly TkCountListU8<byte> version;
    }
    /// <summary>
    /// Get ONU TELBEZO firmware version
    /// </summary>
    [Comment("Get ONU TELBEZO firmware version")]
    [TkMessageClassifier(233, MessageTypes.Get)]
    public class TkTelbezoOnuFirmwareVersion : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr onuMac;
        /// <summary>
        /// Firmware version parameters
        /// </summary>
        [Comment("Firmware version parameters")]
        [MessageField(PackAttributes.Payload)]
        public TkTelbezoOnuFirmwareVersionParams param;
    }

    /// <summary>
    /// Parameters for TELBEZO "get ONU chipset ID" TLV
    /// </summary>
    [Comment("Parameters for TELBEZO \"get ONU chipset ID\" TLV")]
    public class TkTelbezoOnuChipsetIdParams : TkAutoConstruct
    {
        /// <summary>
        /// Vendor ID (JDEC ID)
        /// </summary>
        [Comment("Vendor ID (JDEC ID)")]
        [MessageField()]
        public UInt16 vendorId = 0;
        /// <summary>
        /// Chipset ID (part number)
        /// </summary>
        [Comment("Chipset ID (part number)")]
        [MessageField()]
        public UInt16 chipsetId = 0;
        /// <summary>
        /// Chip revision
        /// </summary>
        [Comment("Chip revision")]
        [MessageField()]
        public byte revision = 0;
        /// <summary>
        /// Chip manufacturing date
        /// </summary>
        [Comment("Chip manufacturing date (YY/MM/DD)")]
        [TkFixedLength(3)]
        [MessageField()]
        public readonly TkFixedList<byte> date;
    }
    /// <summary>
    /// Get ONU TELBEZO chipset ID
    /// </summary>
    [Comment("Get ONU TELBEZO chipset ID")]
    [TkMessageClassifier(234, MessageTypes.Get)]
    public class TkTelbezoOnuChipsetId : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr onuMac;
        /// <summary>
        /// Chipset ID parameters
        /// </summary>
        [Comment("Chipset ID parameters")]
        [MessageField(PackAttributes.Payload)]
        public TkTelbezoOnuChipsetIdParams param;
    }

    /// <summary>
    /// Parameters for TELBEZO "get ONU serial number" TLV
    /// </summary>
    [Comment("Parameters for TELBEZO \"get ONU serial number\" TLV")]
    public class TkTelbezoOnuSerialNumberParams : TkAutoConstruct
    {
        /// <summary>
        /// Vendor ID
        /// </summary>
        [Comment("Vendor ID")]
        [TkFixedLength(4)]
        [MessageField()]
        public readonly TkFixedList<byte> vendorId;
        /// <summary>
        /// ONU Model
        /// </summary>
        [Comment("ONU Model")]
        [MessageField()]
        public UInt32 onuModel = 0;
        /// <summary>
        /// ONU MAC address
        /// </summary>
        [Comment("ONU MAC address")]
        [MessageField()]
        public TkMacAddr onuMac;
        /// <summary>
        /// Hardware version
        /// </summary>
        [Comment("Hardware version (ASCII)")]
        [TkFixedLength(8)]
        [MessageField()]
        public readonly TkFixedList<byte> hwVersion;
        /// <summary>
        /// Software version
        /// </summary>
        [Comment("Software version (ASCII)")]
        [TkFixedLength(16)]
        [MessageField()]
        public readonly TkFixedList<byte> swVersion;
    }
    /// <summary>
    /// Get ONU TELBEZO serial number
    /// </summary>
    [Comment("Get ONU TELBEZO serial number")]
    [TkMessageClassifier(235, MessageTypes.Get)]
    public class TkTelbezoOnuSerialNumber : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr targetMac;
        /// <summary>
        /// Serial number parameters
        /// </summary>
        [Comment("Serial number parameters")]
        [MessageField(PackAttributes.Payload)]
        public TkTelbezoOnuSerialNumberParams param;
    }

    /// <summary>
    /// Parameters for TELBEZO "get ONU capabilities" TLV
    /// </summary>
    [Comment("Parameters for TELBEZO \"get ONU capabilities\" TLV")]
    public class TkTelbezoOnuCapabilitiesParams : TkAutoConstruct
    {
        /// <summary>
        /// Services supported by this ONU
        /// </summary>
        [Comment("Services supported by this ONU")]
        [MessageField()]
        public TkTelbezoOnuServicesSupported services;
        /// <summary>
        /// Number of gigabit ethernet ports
        /// </summary>
        [Comment("Number of gigabit ethernet ports")]
        [MessageField()]
        public byte numGePorts = 0;
        /// <summary>
        /// Bitmap of ports that are gigabit ethernet ports
        /// </summary>
        [Comment("Bitmap of ports that are gigabit ethernet ports")]
        [MessageField()]
        public UInt64 gePortMap = 0;
        /// <summary>
        /// Number of fast ethernet ports
        /// </summary>
        [Comment("Number of fast ethernet ports")]
        [MessageField()]
        public byte numFePorts = 0;
        /// <summary>
        /// Bitmap of ports that are fast ethernet ports
        /// </summary>
        [Comment("Bitmap of ports that are fast ethernet ports")]
        [MessageField()]
        public UInt64 fePortMap = 0;
        /// <summary>
        /// Number of plain-old-telephone-service ports
        /// </summary>
        [Comment("Number of plain-old-telephone-service ports")]
        [MessageField()]
        public byte numPotsPorts = 0;
        /// <summary>
        /// Number of E1 (TDM) ports
        /// </summary>
        [Comment("Number of E1 (TDM) ports")]
        [MessageField()]
        public byte numE1Ports = 0;
        /// <summary>
        /// Number of upstream queues
        /// </summary>
        [Comment("Number of upstream queues")]
        [MessageField()]
        public byte numUpstreamQueues = 0;
        /// <summary>
        /// Max number of queues per port upstream
        /// </summary>
        [Comment("Max number of queues per port upstream")]
        [MessageField()]
        public byte numQueuesPerPortUpMax = 0;
        /// <summary>
        /// Number of downstream queues
        /// </summary>
        [Comment("Number of downstream queues")]
        [MessageField()]
        public byte numDownstreamQueues = 0;
        /// <summary>
        /// Max number of queues per port downstream
        /// </summary>
        [Comment("Max number of queues per port downstream")]
        [MessageField()]
        public byte numQueuesPerPortDnMax = 0;
        /// <summary>
        /// Supports battery backup
        /// </summary>
        [Comment("Supports battery backup")]
        [MessageField()]
        public bool batteryBackup = false;
    }
    /// <summary>
    /// Get ONU TELBEZO capabilities
    /// </summary>
    [Comment("Get ONU TELBEZO capabilities")]
    [TkMessageClassifier(232, MessageTypes.Get)]
    public class TkTelbezoOnuCapabilities : TkMessage
    {
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        [Comment("Target ONU MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr targetMac;
        /// <summary>
        /// ONU capabilities parameters
        /// </summary>
        [Comment("ONU capabilities parameters")]
        [MessageField(PackAttributes.Payload)]
        public TkTelbezoOnuCapabilitiesParams param;
    }
}
