/*
 * Defines the message layouts for OLT I2C bus access, optical power monitoring setup and control,
 * laser information readout and diagnostic tests. The I2C message holds a list of action sets. The
 * concrete class of each entry, read, write or unknown, is chosen from that entry's action field
 * through the classifier attribute declared at the top. Read and write entries split their fields
 * between request and response with the RequestOnly and ResponseOnly flags. The monitoring config
 * and control messages each name an EPON port through a required target label.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.OltLowLevel
{
    #region I2C Action Type Classification

    /// <summary>
    /// Limited to classes because it tags the action-set subclasses, not fields. The field being
    /// classified points back to this attribute type through ClassifiedBy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TkOltI2CActionTypeClassifierAttribute : ObjectClassifierAttribute
    {
        /// <summary>
        /// Passes the action value to the base attribute; this is how the Read and Write subclasses
        /// record the action value each one stands for.
        /// </summary>
        public TkOltI2CActionTypeClassifierAttribute(object classifier) 
            : base(classifier)
        { }

        /// <summary>
        /// Leaves the classifier value unset. Among the action sets, only the unknown one uses this
        /// form, marking it as the class with no specific action value.
        /// </summary>
        public TkOltI2CActionTypeClassifierAttribute()
        { }
    } // TkOltI2CActionTypeClassifierAttribute

    #endregion

    #region I2C Action Set Object/Data Representation

    /// <summary>
    /// A single I2C operation that contains information common to both
    /// read and write requests.
    /// </summary>
    [Comment("A single I2C read/write operation")]
    [ClassifiedUnpack]
    public class TkOltI2CActionSetBase : TkAutoConstruct
    {
        /// <summary>
        /// Its value picks the subclass an entry is unpacked as. ClassifiedBy points at the
        /// attribute carried by the Read, Write and Unknown subclasses, working together with
        /// ClassifiedUnpack on this class. Changing the enum value given to a subclass attribute
        /// would make entries with that action unpack as a different class.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly),
        Comment("Type of the operation"),
        ClassifiedBy(typeof(TkOltI2CActionTypeClassifierAttribute))]
        public TkOltI2CActionType action; // read or write action type defined in enumeration

        /// <summary>
        /// Sits on the shared base with AllFields, so every read, write or unknown entry carries
        /// the device and register address bytes.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Device address on the I2C bus")]
        public byte deviceAddress;                                  // Device address on the I2C bus

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Register address within the device")]
        public byte regAddress;                                     // Register address within the device

        public TkOltI2CActionSetBase()
        {
        }
    } // TkOltI2CActionSetBase

    /// <summary>
    /// A representation of a single read request
    /// </summary>
    [TkOltI2CActionTypeClassifier((object)TkOltI2CActionType.Read)]
    [Comment("A single I2C read operation")]
    public class TkOltI2CActionSetRead : TkOltI2CActionSetBase
    {
        /// <summary>
        /// Sent only with the request; the data comes back in bytesRead, so a read entry in a
        /// response carries bytes instead of a length. As a ushort, it allows up to 65535 bytes per
        /// entry.
        /// </summary>
        [MessageField(PackAttributes.RequestOnly),
        Comment("Number of bytes to read (read request only)")]
        public ushort bytesToRead; // the number of bytes to read

        /// <summary>
        /// Filled only on the response side. Because the field is readonly it cannot be reassigned,
        /// so code works with the list instance it already holds.
        /// </summary>
        [MessageField(PackAttributes.ResponseOnly),
        Comment("A list of bytes read from the device (read response only)")]
        public readonly TkCountListU16<byte> bytesRead;

        public TkOltI2CActionSetRead()
        {
        }
    } // TkOltI2CActionSetRead

    /// <summary>
    /// A representation of a single write request
    /// </summary>
    [TkOltI2CActionTypeClassifier((object)TkOltI2CActionType.Write)]
    [Comment("A single I2C write operation")]
    public class TkOltI2CActionSetWrite : TkOltI2CActionSetBase
    {
        /// <summary>
        /// Holds the write payload and appears only in the request. A write entry in a response
        /// therefore carries just the action and the two address bytes from the base class.
        /// </summary>
        [MessageField(PackAttributes.RequestOnly),
        Comment("A list of bytes to write to the device (write request only)")]
        public readonly TkCountListU16<byte> bytesToWrite;

        public TkOltI2CActionSetWrite()
        {
        }
    } // TkOltI2CActionSetWrite

    /// <summary>
    /// An action set for unknown actions
    /// </summary>
    [TkOltI2CActionTypeClassifier()]
    [Comment("A single I2C unknown operation")]
    public class TkOltI2CActionSetUnknown : TkOltI2CActionSetBase
    {
    } // TkOltI2CActionSetUnknown

    #endregion

    #region I2C Lisk Level Access

    /// <summary>
    /// Manages a series of read/write requests to the OLT I2C bus.
    /// </summary>
    [TkMessageClassifier((ushort)0x01c2, MessageTypes.HostAndOltRequest | MessageTypes.Unsolicited)]
    [Comment("Manages read/write requests to the OLT I2C bus")]
    public class TkOltI2C : TkMessage
    {
        /// <summary>
        /// Set once per message, so every action set in one message uses the same bus and the same
        /// speed.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Which I2C bus to use")]
        public byte bus;

        /// <summary>
        /// A single byte, so speeds from 0 to 255 kHz fit; a value of 100 means 100 kHz.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("I2C operating speed in kHz")]
        public byte speed;

        /// <summary>
        /// Declared with the base type, so one message can mix read, write and unknown entries.
        /// Each entry's action field decides which subclass it is unpacked as.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("I2C actions to perform")]
        public readonly TkContinuousList<TkOltI2CActionSetBase> actionSets;
    } // TkOltI2C

    #endregion

    #region Optical Monitoring Configuration

    /// <summary>
    /// The configuration of an OLT for optical power monitoring
    /// </summary>
    [Comment("Configuration for OLT optical power monitoring feature")]
    public class TkOltOpticalMonitoringParams : TkAutoConstruct
    {
        /// <summary>
        /// The bus, speed, device, register and length fields that follow form the
        /// hardware-specific part of the configuration.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Optical hardware type")]
        public TkOltOpticalHardwareType hardwareType;

        // Specific hardware configuration - SFP/SONET specific
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Which I2C bus to use")]
        public byte bus;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("I2C operating speed in kHz")]
        public byte speed;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("I2C device address (0xA2 for SFF-8472 compliant devices)")]
        public byte device;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Register address on the I2C device")]
        public byte register;

        /// <summary>
        /// A single byte, so one configured read covers at most 255 bytes starting at the register
        /// address.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("Length of the I2C device register (number of bytes to read)")]
        public byte length;

        // 5 floating point values...
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("4th correction value for rx power calculation -- IEEE 754 single precision floating point number")]
        public uint pwr4;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("3rd correction value for rx power calculation -- IEEE 754 single precision floating point number")]
        public uint pwr3;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("2nd correction value for rx power calculation -- IEEE 754 single precision floating point number")]
        public uint pwr2;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("1st correction value for rx power calculation -- IEEE 754 single precision floating point number")]
        public uint pwr1;

        /// <summary>
        /// Like pwr4 to pwr1, this uint carries the raw 32 bits of a single-precision float. A
        /// value must be converted by bit pattern, for example with BitConverter, not by a numeric
        /// cast: casting 1.5f to uint gives 1, which loses both the fraction and the float
        /// encoding.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly)]
        [Comment("0th correction value for rx power calculation -- IEEE 754 single precision floating point number")]
        public uint pwr0;
    } // TkOltOpticalMonitoringParams

    /// <summary>
    /// Configuration message to manage the optical power monitoring configuration of an OLT EPON port
    /// </summary>
    [TkMessageClassifier((ushort)0x01C3, MessageTypes.HostAndOltRequest | MessageTypes.Unsolicited)]
    [TkMessageClassifier((ushort)0x01C4, MessageTypes.OltResponse)]
    [Comment("Manage OLT optical power monitoring configuration")]
    public class TkOltOpticalMonitoringConfig : TkMessage
    {
        /// <summary>
        /// Required. The request and response codes share this class, so messages in both
        /// directions carry the target port.
        /// </summary>
        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly),
        Comment("Target OLT EPON port")]
        public TkTaggedLabelBase target;

        /// <summary>
        /// Printed and editable; holds the whole parameter block defined above for the target port.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        Comment("Optical monitoring parameters")]
        public TkOltOpticalMonitoringParams param;
    } // TkOltOpticalMonitoringConfig

    /// <summary>
    /// Control the optical monitoring feature
    /// </summary>
    [TkMessageClassifier((ushort)0x01C5, MessageTypes.HostAndOltRequest | MessageTypes.Unsolicited)]
    [TkMessageClassifier((ushort)0x01C6, MessageTypes.OltResponse)]
    [Comment("Manage OLT optical power monitoring current control")]
    public class TkOltOpticalMonitoringControl : TkMessage
    {
        /// <summary>
        /// Names the EPON port whose rx power collection the following fields control.
        /// </summary>
        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly),
        Comment("Target OLT EPON port")]
        public TkTaggedLabelBase target;

        /// <summary>
        /// The run mode, link MAC and both strobes are editable, while the target is required and
        /// read-only when printed.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("New run mode for collection of rx power stats")]
        public TkOltOpticalRunMode newRunMode;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        Comment("Link MAC Address -- Ignored if run mode is not 'single'")]
        public TkMacAddr linkMac;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        Comment("Start strobe (1st strobe)")]
        public UInt32 startStrobe;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        Comment("End strobe (2nd strobe)")]
        public UInt32 endStrobe;
    } // TkOltOpticalMonitoringControl

    #endregion

    #region Laser Information

    /// <summary>
    /// Reads the transceiver identification data for one EPON port in base, vendor, extended and
    /// vendor-specific sections. Fixed-length byte lists keep each section the same size in every
    /// message. Only one classifier code is declared, for requests and unsolicited messages.
    /// </summary>
    [Comment("Get information about a laser attached to an OLT for optical monitoring.")]
    [TkMessageClassifier((ushort)0x0210, MessageTypes.HostAndOltRequest | MessageTypes.Unsolicited)]
    public class TkOltOpticalMonitoringLaserInfo : TkMessage
    {
        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly),
        Comment("Target OLT EPON port")]
        public TkTaggedLabelBase target;

        /* Base Section of Laser Info */
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Type of transceiver")]
        public TkLaserInfoTransceiverType transceiverType;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Extended identifier of type of transceiver")]
        public TkLaserInfoExtTransceiverType extTransceiverType;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Code for connector type")]
        public TkLaserInfoConnector connectorType;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Code for electronic compatibility or optical compatibility")]
        public TkLaserInfoCompatibility compatibility;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Code for high speed serial encoding algorithm")]
        public TkLaserInfoSerialEncoding encoding;

        /// <summary>
        /// Each unit is 100 MBd, so a value of 13 stands for 1300 MBd.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Nominal signalling rate, units of 100MBd")]
        public Byte nominalSignallingRate;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Type of rate select functionality")]
        public TkLaserInfoRateIdentifier rateIdentifier;

        // Supported link lengths Table - a 6-Byte field

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Link length supported for single mode fiber, units of km")]
        public Byte linkLenSingleModeKM;

        /// <summary>
        /// Same fiber as linkLenSingleModeKM, but in finer steps: 20 km is 20 in the km field and
        /// 200 here. Together with the four fields after it, these six bytes make up the 6-byte
        /// table.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Link length supported for single mode fiber, units of 100m")]
        public Byte linkLenSingleMode100M;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Link length supported for 50um OM2 fiber, units of 10m")]
        public Byte linkLenOM2;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Link length supported for 62.5um OM1 fiber, units of 10m")]
        public Byte linkLenOM1;

        /// <summary>
        /// Meters per unit, so one byte covers 0 to 255 m.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Link length supported for copper, units of meters")]
        public Byte linkLenCopper;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Link length supported for 50um OM3 fiber, units of 10m")]
        public Byte linkLenOM3;

        // Vendor identification section

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        TkFixedLength(16),
        Comment("SFP vendor name (ASCII)")]
        public TkFixedList<Byte> vendorName;

        /// <summary>
        /// TkFixedLength fixes vendorName above at 16 bytes, so a shorter name still takes up all
        /// 16.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Unallocated")]
        public Byte reserved1;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("SFP vendor IEEE company ID")]
        public TkOui vendorOui;

        /// <summary>
        /// Fixed at 16 bytes like vendorName; vendorRevision after it is fixed at 4.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        TkFixedLength(16),
        Comment("Part number provided by SFP vendor (ASCII)")]
        public TkFixedList<Byte> vendorPartNumber;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        TkFixedLength(4),
        Comment("Revision level for part number provided by vendor (ASCII)")]
        public TkFixedList<Byte> vendorRevision;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Laser wavelength")]
        public UInt16 wavelength;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Unallocated")]
        public Byte reserved2;

        /// <summary>
        /// Check code over the base ID fields above. Nothing in this class computes or checks it;
        /// it is carried as a plain byte.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Check code for base ID fields")]
        public Byte checkCodeBaseID;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Indicates which optional transceiver signals are implemented")]
        public TkLaserInfoOptions options;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Upper bit rate margin, units of %")]
        public Byte upperBitRateMargin;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Lower bit rate margin, units of %")]
        public Byte lowerBitRateMargin;

        // Extended Vendor Identification section

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        TkFixedLength(16),
        Comment("Serial number provided by vendor (ASCII)")]
        public TkFixedList<Byte> vendorSerialNumber;

        /// <summary>
        /// Eight bytes, following the 16-byte vendorSerialNumber above. Both are fixed-length
        /// lists, so their sizes never vary between messages.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        TkFixedLength(8),
        Comment("Vendor's manufacturing date code")]
        public TkFixedList<Byte> vendorDateCode;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Indicates which type of diagnostic monitoring is implemented (if any) in the transceiver")]
        public TkLaserInfoDiagMonitoringType diagMonitoringType;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Indicates which optional enhanced features are implemented (if any) in the transceiver")]
        public TkLaserInfoEnhancedOptions enhancedOptions;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Indicates which revision of SFF-8472 the transceiver complies with")]
        public TkLaserInfoSff8472Compliance sff8472Compliance;

        /// <summary>
        /// Check code for the extended section, kept separate from checkCodeBaseID so each section
        /// has its own.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Check code for the extended ID fields")]
        public Byte checkCodeExtID;

        // Vendor specific section - a 32-Byte field

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), 
        Comment("Vendor specific EEPROM"), TkFixedLength(32)]
        public TkFixedList<Byte> vendorSpecific;

        // Reserved area - a 128-Byte field

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite),
        TkFixedLength(128),
        Comment("Reserved for SFF-8079")]
        public TkFixedList<Byte> reservedSff8079;     // Reserved for SFF-8079
    } // TkOltOpticalMonitoringLaserInfo

    #endregion

    #region Optical Diagnostics

    /// <summary>
    /// A single OLT diagnostic test
    /// </summary>
    [Comment("A single OLT diagnostic test")]
    public class TkOltDiagnosticRequestSingle : TkAutoConstruct
    {
        /// <summary>
        /// A request entry holds only the test type. The result entry repeats the type next to its
        /// outcome, so each result can be matched to its test.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly),
        Comment("Test type")]
        public TkOltDiagnosticTestType testType;
    } // TkOltDiagnosticRequestSingle

    /// <summary>
    /// A single OLT diagnostic test
    /// </summary>
    [Comment("A single OLT diagnostic test")]
    public class TkOltDiagnosticResultSingle : TkAutoConstruct
    {
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly),
        Comment("Test type")]
        public TkOltDiagnosticTestType testType;

        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly),
        Comment("Whether or not an error occurred during the test")]
        public bool error;

        /// <summary>
        /// Test-specific result bytes. Because the field is readonly, the list field is never
        /// reassigned after construction.
        /// </summary>
        [MessageField(PackAttributes.AllFields | PackAttributes.PrintReadOnly),
        Comment("Rest-ID specific result information")]
        public readonly TkCountListU16<byte> resultInfo;
    } // TkOltDiagnosticResultSingle

    /// <summary>
    /// Runs a diagnostic test on the OLT
    /// </summary>
    [TkMessageClassifier((ushort)0x01B2, MessageTypes.Raw)]
    [Comment("Runs a diagnostic test on the OLT")]
    public class TkOltDiagnosticTest : TkMessage
    {
        /// <summary>
        /// Request side of the test message; TkMaxLength caps it at 100 tests per message.
        /// </summary>
        [MessageField(PackAttributes.RequestOnly),
        Comment("A list of tests to run"),
        TkMaxLength(100)]
        public readonly TkCountListU8<TkOltDiagnosticRequestSingle> requestTests;

        /// <summary>
        /// Response side, also capped at 100 entries, each a TkOltDiagnosticResultSingle with type,
        /// error flag and result bytes.
        /// </summary>
        [MessageField(PackAttributes.ResponseOnly),
        Comment("A list of tests to run"),
        TkMaxLength(100)]
        public readonly TkCountListU8<TkOltDiagnosticResultSingle> testResults;
    } // TkOltDiagnosticTest

    #endregion
}
