/*
 * Declares legacy ONU and link information structures plus two ONU messages, with subclasses
 * chosen by classifier attributes. TkLegacyOnuInfoTlv and TkLegacyOnuInfoExtension each mark one
 * field with ClassifiedBy, so the value read there decides which tagged subclass supplies the rest
 * of the body. Each base has an Unknown subclass carrying the parameterless tag.
 * TkLegacyLinkInformationBase combines fixed ONU identity fields with one extension and a
 * continuous list of TLVs, and both the discovery notice and the information query embed it.
 */
namespace VelvaLin.OnuManagement
{
    using System;
    using System.Linq;
    using AutoPacker;
    using MeldeRo;
    using Utilities;

    #region Legacy Link Information Base Structure

    /// <summary>
    /// Tags a TLV subclass with the OUI value that TkLegacyOnuInfoTlv.vendorOui is matched against.
    /// The parameterless form tags TkLegacyOnuInfoTlvUnknown.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TkLegacyOnuInfoTlvClassifierAttribute : ObjectClassifierAttribute
    {
        public TkLegacyOnuInfoTlvClassifierAttribute(object classifier) : base(classifier) { }
        public TkLegacyOnuInfoTlvClassifierAttribute() : base() { }
    }

    /// <summary>
    /// Same scheme for extensions, matched against the value of
    /// TkLegacyOnuInfoExtension.extensions.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TkLegacyOnuInfoExtensionClassifierAttribute : ObjectClassifierAttribute
    {
        public TkLegacyOnuInfoExtensionClassifierAttribute(object classifier) : base(classifier) { }
        public TkLegacyOnuInfoExtensionClassifierAttribute() : base() { }
    }

    /// <summary>
    /// Header shared by every TLV subclass: vendorOui picks the subclass, and length, marked by
    /// FieldIsTlvLength, records the size of the data that follows.
    /// </summary>
    [Comment("Base class for ONU information extra TLVs")]
    public class TkLegacyOnuInfoTlv : TkAutoConstruct
    {
        [ClassifiedByAttribute(typeof(TkLegacyOnuInfoTlvClassifierAttribute))]
        [MessageField(PackAttributes.OnuManagement)]
        [Comment("The vendor OUI that pertains to this TLV")]
        public TkOui vendorOui;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("The length of the data in this TLV")]
        [FieldIsTlvLength(0)]
        public ushort length;
    }

    /// <summary>
    /// Adds no fields beyond the header, so a TLV read as this type keeps only vendorOui and
    /// length.
    /// </summary>
    [Comment("Parameters for unknown ONU information TLVs")]
    [TkLegacyOnuInfoTlvClassifier]
    public class TkLegacyOnuInfoTlvUnknown : TkLegacyOnuInfoTlv
    {
    }

    /// <summary>
    /// Chosen for a TLV whose vendorOui matches the TELBEZO OUI built by GetClassifier. Its body is
    /// a version byte followed by four parameter blocks from VelvaLin.Telbezo.
    /// </summary>
    [TkLegacyOnuInfoTlvClassifier(0)]
    [Comment("Parameters for TELBEZO ONU information TLVs")]
    public class TkLegacyOnuInfoTlvTelbezo : TkLegacyOnuInfoTlv
    {
        /// <summary>
        /// Builds the OUI that selects this subclass from the shared TELBEZO OUI bytes, so the bytes
        /// are defined in only one place.
        /// </summary>
        public static object GetClassifier()
        {
            // A new instance is built on each call, so callers never share or alter a stored
            // classifier.
            TkOui classifier = new TkOui();
            classifier.u8.SetRange(Utilities.Oui.Telbezo.ouiBytes);
            return classifier;
        }

        /// <summary>
        /// The TELBEZO body fields are packed in the order they are declared here, so reordering them
        /// changes the wire format.
        /// </summary>
        [Comment("Version of TELBEZO extensions in use for this link")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte telbezoExtensions;

        [Comment("Firmware version parameters")]
        [MessageField(PackAttributes.OnuManagement)]
        public VelvaLin.Telbezo.TkTelbezoOnuFirmwareVersionParams firmwareVersion;

        [Comment("Chipset ID parameters")]
        [MessageField(PackAttributes.OnuManagement)]
        public VelvaLin.Telbezo.TkTelbezoOnuChipsetIdParams chipsetId;

        [Comment("Serial number parameters")]
        [MessageField(PackAttributes.OnuManagement)]
        public VelvaLin.Telbezo.TkTelbezoOnuSerialNumberParams serialNumber;

        [Comment("Capabilities parameters")]
        [MessageField(PackAttributes.OnuManagement)]
        public VelvaLin.Telbezo.TkTelbezoOnuCapabilitiesParams onuCaps;
    }

    /// <summary>
    /// Its single field, extensions, selects the subclass. Every subclass keeps this field first
    /// and appends its own fields after it.
    /// </summary>
    [Comment("Base class for ONU information vendor-specific extensions")]
    public class TkLegacyOnuInfoExtension : TkAutoConstruct
    {
        [Comment("The directive that chooses which extensions to apply")]
        [MessageField(PackAttributes.OnuManagement)]
        [ClassifiedBy(typeof(TkLegacyOnuInfoExtensionClassifierAttribute))]
        public TkLegacyOnuInfoExtensions extensions;
    }

    /// <summary>
    /// Carries the parameterless tag and declares no fields of its own beyond extensions.
    /// </summary>
    [TkLegacyOnuInfoExtensionClassifier]
    [Comment("Parameters for unknown ONU information vendor-specific extensions")]
    public class TkOnuInfoExtensionUnknown : TkLegacyOnuInfoExtension
    {
    }

    /// <summary>
    /// Selected by TkLegacyOnuInfoExtensions.Ixnedex. Its body mirrors TkOltInfo's firmware, vendor
    /// region and chip fields, and adds ONU queue and buffer limits.
    /// </summary>
    [TkLegacyOnuInfoExtensionClassifier(TkLegacyOnuInfoExtensions.Ixnedex)]
    [Comment("Parameters for Ixnedex ONU information vendor-specific extensions")]
    public class TkLegacyOnuInfoExtensionIxnedex : TkLegacyOnuInfoExtension
    {
        [Comment("The firmware version that the ONU is running")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort firmwareVersion;

        /// <summary>
        /// Fixed at 64 bytes, the same size as TkOltInfo.vendorInfo.
        /// </summary>
        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Vendor defined personality region")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [TkFixedLength(64)]
        public readonly TkFixedList<byte> vendorInfo;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Base ONU MAC address")]
        public TkMacAddr baseMac;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Maximum number of links")]
        public byte maxLinks;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Number of ports including EPON port")]
        public byte numPorts;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Total number of assignable upstream queues")]
        public byte numUpQueues;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Maximum number of queues per link upstream")]
        public byte queuesPerLinkUp;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Queue increment upstream")]
        public byte queueIncUp;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Total number of assignable downstream queues")]
        public byte numDnQueues;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Maximum number of queues per port downstream")]
        public byte queuesPerPortDn;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Queue increment downstream")]
        public byte queueIncDn;

        /// <summary>
        /// Measured in KBytes, so a value of 64 stands for 65536 bytes.
        /// </summary>
        [MessageField(PackAttributes.OnuManagement)]
        [Comment("KBytes of upstream buffer available")]
        public ushort upBufAvailable;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("KBytes of downstream buffer available")]
        public ushort dnBufAvailable;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("ONU chip JEDEC ID")]
        public ushort jedecId;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Ixnedex chip product ID")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort chipId;

        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Ixnedex chip product revision")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint chipVersion;
    }

    /// <summary>
    /// Shared by TkLegacyAutoLinkDiscovery and TkLegacyOnuInformation. tekExtensions is declared as
    /// the base type and resolves to a subclass through its extensions value. Each entry of tlvs
    /// resolves separately through its own vendorOui, so one list can mix TELBEZO and unknown TLVs.
    /// </summary>
    [Comment("ONU/Link information base structure")]
    public class TkLegacyLinkInformationBase : TkAutoConstruct
    {
        [Comment("The IEEE OUI of the manufacture of the ONU (as retrieved from ONU personality)")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkOui vendorOui;

        [Comment("The product code of the ONU (as retrieved from ONU personality)")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort productCode;

        [Comment("The product version of the ONU (as retrieved from ONU personality)")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort productVersion;

        [Comment("The currently assigned LLID")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort llid;

        [Comment("The current round trip time (range value)")]
        [MessageField(PackAttributes.OnuManagement)]
        public ushort rtt;

        [Comment("The supported vendor-specific extensions")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkLegacyOnuInfoExtension tekExtensions;

        [Comment("Extra information TLVs")]
        [MessageField(PackAttributes.OnuManagement)]
        public readonly TkContinuousList<TkLegacyOnuInfoTlv> tlvs;
    }

    #endregion // Legacy Link Information Base Structure

    #region TkLegacyAutoLinkDiscovery

    /// <summary>
    /// Autonomous code 0x8002, cast to ushort. Like TkAutoOltReady at 0x8000 it is sent without a
    /// request, and it packs its body with a 16-bit count.
    /// </summary>
    [TkMessageClassifier((ushort)0x8002, MessageTypes.AutonomousMessage | MessageTypes.CPU16)]
    [Comment("Sent by the OLT when a link is discovered")]
    public class TkLegacyAutoLinkDiscovery : TkAutonomousMessage
    {
        [Comment("Link that the information is referring to")]
        [MessageField(PackAttributes.Logical)]
        public TkMacAddr linkMac;

        [Comment("ONU/link information")]
        [MessageField(PackAttributes.LogicalWithCount16)]
        public TkLegacyLinkInformationBase info;
    }

    #endregion // TkLegacyAutoLinkDiscovery

    #region TkLegacyOnuInformation

    /// <summary>
    /// The code is written in decimal, and 19 is 0x0013. The request names the link by MAC and
    /// receives the same TkLegacyLinkInformationBase body as the discovery notice.
    /// </summary>
    [Comment("Gathers information about an ONU/Logical Link")]
    [TkMessageClassifier(19)]
    public class TkLegacyOnuInformation : TkMessage
    {
        [Comment("ONU to gather information about")]
        [MessageField(PackAttributes.Logical)]
        public TkMacAddr linkMac;

        [Comment("ONU/link information")]
        [MessageField(PackAttributes.Stack)]
        public TkLegacyLinkInformationBase info;
    }

    #endregion // TkLegacyOnuInformation

    #region TkOnuBroadcastRateFilter

    /// <summary>
    /// The codes are written in decimal: 573 is 0x023D and 574 is 0x023E. uniPort picks the
    /// Ethernet port and rate caps broadcast frames, so a rate of 1000 allows at most 1000
    /// broadcast frames per second.
    /// </summary>
    [Comment("Sets a limit on the number of broadcast frames that can be received through the ONU's Ethernet interface")]
    [TkMessageClassifier(573)]
    [TkMessageClassifier(574, MessageTypes.Acknowledgement)]
    public class TkOnuBroadcastRateFilter : TkMessage
    {
        [Comment("ONU UNI port label")]
        [MessageField(PackAttributes.Logical)]
        public TkPortLabel uniPort;

        [Comment("Maximum rate of broadcast traffic in packets per second")]
        [MessageField(PackAttributes.StackWithCount16)]
        public uint rate;
    }

    #endregion TkOnuBroadcastRateFilter
}
