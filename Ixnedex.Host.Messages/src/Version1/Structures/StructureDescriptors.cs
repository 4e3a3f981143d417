/*
 * Declares descriptors that let the message framework find fields, choose structure subtypes and
 * name enum values by descriptor rather than through direct property access. Each field descriptor
 * passes an internal name, a display name and a description to its base, then reads and writes one
 * property of its parent type. OnuInfoTlvDescriptor ties these together for OnuInfoTlv: it names
 * VendorOui and Length as the common fields, supplies a nested object that links the Length field
 * to the TLV's unparsed bytes, and maps WellKnownOui values to concrete subtypes. The two enum
 * descriptors list byte values with names and descriptions. No class here declares fields of its
 * own, and each method or getter builds new objects on every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region OnuInfoTlv children

    /// <summary>
    /// Describes the ChipsetId field of OnuInfoTlvTelbezo so the message framework can read and write
    /// it by name instead of through the property directly.
    /// </summary>
    internal class OnuInfoTlvTelbezo_ChipsetIdFieldDescriptor : FieldDescriptor<TelbezoOnuChipsetIdParams, OnuInfoTlvTelbezo>
    {
        /// <summary>
        /// The three strings are, in order, the internal name, the display name and the
        /// description; the internal name "ChipsetId" is the same as the property that GetValue and
        /// SetValue use.
        /// </summary>
        public OnuInfoTlvTelbezo_ChipsetIdFieldDescriptor()
            : base("ChipsetId", "Chipset ID", "Chipset ID parameters")
        {
        }

        /// <summary>
        /// Returns the parent's ChipsetId property as it stands; there is no null check, so a null
        /// parent throws NullReferenceException.
        /// </summary>
        public override TelbezoOnuChipsetIdParams GetValue(OnuInfoTlvTelbezo parent)
        {
            return parent.ChipsetId;
        }

        /// <summary>
        /// Assigns straight to the parent's property with no checks of its own, so any validation
        /// of the value rests with the ChipsetId setter.
        /// </summary>
        public override void SetValue(OnuInfoTlvTelbezo parent, TelbezoOnuChipsetIdParams value)
        {
            parent.ChipsetId = value;
        }
    }

    /// <summary>
    /// Describes the SerialNumber field of OnuInfoTlvTelbezo for the message framework, following the
    /// same pattern as the chipset ID descriptor.
    /// </summary>
    internal class OnuInfoTlvTelbezo_SerialNumberFieldDescriptor : FieldDescriptor<TelbezoOnuSerialNumberParams, OnuInfoTlvTelbezo>
    {
        /// <summary>
        /// Uses the same argument order as the chipset descriptor: internal name "SerialNumber",
        /// then display name, then description.
        /// </summary>
        public OnuInfoTlvTelbezo_SerialNumberFieldDescriptor()
            : base("SerialNumber", "Serial Number", "Serial number parameters")
        {
        }

        /// <summary>
        /// Reads SerialNumber from the parent; a null parent throws NullReferenceException because
        /// the access is not guarded.
        /// </summary>
        public override TelbezoOnuSerialNumberParams GetValue(OnuInfoTlvTelbezo parent)
        {
            return parent.SerialNumber;
        }

        /// <summary>
        /// Writes the value to the parent's SerialNumber property with no checks of its own.
        /// </summary>
        public override void SetValue(OnuInfoTlvTelbezo parent, TelbezoOnuSerialNumberParams value)
        {
            parent.SerialNumber = value;
        }
    }

    /// <summary>
    /// Describes the OnuCaps field of OnuInfoTlvTelbezo. The internal name "OnuCaps" must match the
    /// property name that the framework looks up.
    /// </summary>
    internal class OnuInfoTlvTelbezo_OnuCapsFieldDescriptor : FieldDescriptor<TelbezoOnuCapabilitiesParams, OnuInfoTlvTelbezo>
    {
        public OnuInfoTlvTelbezo_OnuCapsFieldDescriptor()
            : base("OnuCaps", "ONU Caps", "Capabilities parameters")
        {
        }

        /// <summary>
        /// Returns the parent's OnuCaps property; like the other getters here, it needs a non-null
        /// parent.
        /// </summary>
        public override TelbezoOnuCapabilitiesParams GetValue(OnuInfoTlvTelbezo parent)
        {
            return parent.OnuCaps;
        }

        /// <summary>
        /// Assigns the capabilities value to the parent's OnuCaps property; the descriptor adds no
        /// checks.
        /// </summary>
        public override void SetValue(OnuInfoTlvTelbezo parent, TelbezoOnuCapabilitiesParams value)
        {
            parent.OnuCaps = value;
        }
    }

    /// <summary>
    /// Describes OnuInfoTlv as a structure whose concrete subtype is picked by a key value; the
    /// second type argument, WellKnownOui, fixes that key type for both the classifying field
    /// passed to the base and the entries from GetSubStructures.
    /// </summary>
    internal class OnuInfoTlvDescriptor : ClassifiedStructureDescriptor<OnuInfoTlv, WellKnownOui>
    {
        /// <summary>
        /// Passes the OnuManagement category, a length-field info object for the Length field, and
        /// a new VendorOui descriptor whose value type, WellKnownOui, matches the classifier key
        /// type.
        /// </summary>
        public OnuInfoTlvDescriptor()
            : base(
                "OnuInfoTlv",
                "ONU Info Tlv",
                "Base class for ONU information extra TLVs",
                Categories.OnuManagement,
                new OnuInfoTlvLengthFieldInfo(),
                new OnuInfoTlv_VendorOuiFieldDescriptor())
        {
        }

        /// <summary>
        /// Lists the fields that every OnuInfoTlv subtype shares, VendorOui first and then Length;
        /// a new array holding new descriptor instances is built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                       {
                           new OnuInfoTlv_VendorOuiFieldDescriptor(),
                           new OnuInfoTlv_LengthFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Links the Length field to the TLV's unparsed bytes; being private and nested, it is
        /// created only by this descriptor's constructor.
        /// </summary>
        private class OnuInfoTlvLengthFieldInfo : ILengthFieldInfo
        {
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // Casts the untyped parent to OnuInfoTlv before asking for its unparsed bytes; an
                // object of any other type throws InvalidCastException at this cast.
                return ((OnuInfoTlv)parent).GetUnparsedBytes();
            }

            public IFieldDescriptor Field
            {
                // Returns a new Length descriptor on each read instead of a shared instance, so
                // two reads never give the same object by reference.
                get { return new OnuInfoTlv_LengthFieldDescriptor(); }
            }

            public int Add
            {
                // Fixed at 0 for every OnuInfoTlv subtype.
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                // C# lets the literal 0 convert to any enum type, so this returns the
                // LengthFieldOptions value 0 without naming a member.
                get { return 0; }
            }
        }

        /// <summary>
        /// OnuInfoTlvUnknown is given without a key, so it acts as the fallback for any vendor OUI
        /// that has no entry of its own. Currently only Telbezo maps to OnuInfoTlvTelbezo.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<WellKnownOui>> GetSubStructures()
        {
            // Each entry carries a Type rather than an instance; the keyless entry comes first and
            // the Telbezo-keyed entry second, and the array is rebuilt on every call.
            return new[]
                       {
                           new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvUnknown)),
                           new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvTelbezo), WellKnownOui.Telbezo),
                       };
        }
    }

    /// <summary>
    /// Exposes OnuInfoTlv.VendorOui, the same WellKnownOui value that GetSubStructures uses as its
    /// key.
    /// </summary>
    internal class OnuInfoTlv_VendorOuiFieldDescriptor : FieldDescriptor<WellKnownOui, OnuInfoTlv>
    {
        public OnuInfoTlv_VendorOuiFieldDescriptor()
            : base("VendorOui", "Vendor OUI", "The vendor OUI that pertains to this TLV")
        {
        }

        /// <summary>
        /// Reads VendorOui from the parent; a null parent throws NullReferenceException.
        /// </summary>
        public override WellKnownOui GetValue(OnuInfoTlv parent)
        {
            return parent.VendorOui;
        }

        /// <summary>
        /// Changes only the property and never the parent's runtime type, so setting Telbezo on an
        /// OnuInfoTlvUnknown instance leaves it an OnuInfoTlvUnknown object.
        /// </summary>
        public override void SetValue(OnuInfoTlv parent, WellKnownOui value)
        {
            parent.VendorOui = value;
        }
    }

    /// <summary>
    /// Length is a ushort, so the value it describes lies between 0 and 65535.
    /// </summary>
    internal class OnuInfoTlv_LengthFieldDescriptor : FieldDescriptor<ushort, OnuInfoTlv>
    {
        public OnuInfoTlv_LengthFieldDescriptor()
            : base("Length", "Length", "The length of the data in this TLV")
        {
        }

        /// <summary>
        /// Returns the parent's Length property; this getter and the length-field info's Field both
        /// lead to this descriptor.
        /// </summary>
        public override ushort GetValue(OnuInfoTlv parent)
        {
            return parent.Length;
        }

        /// <summary>
        /// Marks Length as read-only: CanSetValue is false and SetValue is not overridden, so edits
        /// through this descriptor are not offered.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }
    }

    #endregion

    #region Enums

    /// <summary>
    /// Describes the byte-based OltIgmpFwdConPerOlt enum in the Igmp category.
    /// </summary>
    internal class OltIgmpFwdConPerOltDescriptor : EnumDescriptor<OltIgmpFwdConPerOlt, byte>
    {
        /// <summary>
        /// The last argument is true here, while the GPIO purpose descriptor passes false; what the
        /// flag controls is set by the EnumDescriptor base.
        /// </summary>
        public OltIgmpFwdConPerOltDescriptor() : base("OltIgmpFwdConPerOlt", "OLT IGMP Fwd Con Per OLT", "IGMP forwarding (capturing) options", Categories.Igmp, true) { }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Only one value has an entry: byte 1 maps to CaptureAll, while 0 and 2 through 255
            // have no entry.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("CaptureAll", "Capture All", "Capture messages not on a provisioned VLAN", 1)
                };
        }
    }

    /// <summary>
    /// Maps each GPIO purpose code to a readable name. The codes have gaps, for example 34, 52 to
    /// 95 and 111 to 159 have no entry, so those values show with no name.
    /// </summary>
    internal class OltGpioPurposeDescriptor : EnumDescriptor<OltGpioPurpose, byte>
    {
        /// <summary>
        /// Places the GPIO codes in the OltLowLevel category and passes false as the last argument.
        /// </summary>
        public OltGpioPurposeDescriptor() : base("OltGpioPurpose", "OLT Gpio Purpose", "OLT GPIO purpose codes", Categories.OltLowLevel, false) { }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries follow fixed offsets: user input n has value n + 1 (UserInput0 is 1,
            // UserInput31 is 32), slot ID n is 44 + n (SlotId4 is 48), the LED entries fill 96 to
            // 110, and user output n is 160 + n (UserOutput9 is 169); for example, byte 40 maps to
            // OpticalTxDegradePon1.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("Unused", "Unused", "Pin is not in use - This is an input", 0),
                    new EnumEntryDescriptor<byte>("UserInput0", "User Input0", "User Input 0", 1),
                    new EnumEntryDescriptor<byte>("UserInput1", "User Input1", "User Input 1", 2),
                    new EnumEntryDescriptor<byte>("UserInput2", "User Input2", "User Input 2", 3),
                    new EnumEntryDescriptor<byte>("UserInput3", "User Input3", "User Input 3", 4),
                    new EnumEntryDescriptor<byte>("UserInput4", "User Input4", "User Input 4", 5),
                    new EnumEntryDescriptor<byte>("UserInput5", "User Input5", "User Input 5", 6),
                    new EnumEntryDescriptor<byte>("UserInput6", "User Input6", "User Input 6", 7),
                    new EnumEntryDescriptor<byte>("UserInput7", "User Input7", "User Input 7", 8),
                    new EnumEntryDescriptor<byte>("UserInput8", "User Input8", "User Input 8", 9),
                    new EnumEntryDescriptor<byte>("UserInput9", "User Input9", "User Input 9", 10),
                    new EnumEntryDescriptor<byte>("UserInput10", "User Input10", "User Input 10", 11),
                    new EnumEntryDescriptor<byte>("UserInput11", "User Input11", "User Input 11", 12),
                    new EnumEntryDescriptor<byte>("UserInput12", "User Input12", "User Input 12", 13),
                    new EnumEntryDescriptor<byte>("UserInput13", "User Input13", "User Input 13", 14),
                    new EnumEntryDescriptor<byte>("UserInput14", "User Input14", "User Input 14", 15),
                    new EnumEntryDescriptor<byte>("UserInput15", "User Input15", "User Input 15", 16),
                    new EnumEntryDescriptor<byte>("UserInput16", "User Input16", "User Input 16", 17),
                    new EnumEntryDescriptor<byte>("UserInput17", "User Input17", "User Input 17", 18),
                    new EnumEntryDescriptor<byte>("UserInput18", "User Input18", "User Input 18", 19),
                    new EnumEntryDescriptor<byte>("UserInput19", "User Input19", "User Input 19", 20),
                    new EnumEntryDescriptor<byte>("UserInput20", "User Input20", "User Input 20", 21),
                    new EnumEntryDescriptor<byte>("UserInput21", "User Input21", "User Input 21", 22),
                    new EnumEntryDescriptor<byte>("UserInput22", "User Input22", "User Input 22", 23),
                    new EnumEntryDescriptor<byte>("UserInput23", "User Input23", "User Input 23", 24),
                    new EnumEntryDescriptor<byte>("UserInput24", "User Input24", "User Input 24", 25),
                    new EnumEntryDescriptor<byte>("UserInput25", "User Input25", "User Input 25", 26),
                    new EnumEntryDescriptor<byte>("UserInput26", "User Input26", "User Input 26", 27),
                    new EnumEntryDescriptor<byte>("UserInput27", "User Input27", "User Input 27", 28),
                    new EnumEntryDescriptor<byte>("UserInput28", "User Input28", "User Input 28", 29),
                    new EnumEntryDescriptor<byte>("UserInput29", "User Input29", "User Input 29", 30),
                    new EnumEntryDescriptor<byte>("UserInput30", "User Input30", "User Input 30", 31),
                    new EnumEntryDescriptor<byte>("UserInput31", "User Input31", "User Input 31", 32),
                    new EnumEntryDescriptor<byte>("StatsOff", "Stats Off", "Stats Off", 33),
                    new EnumEntryDescriptor<byte>("CliOnly", "Cli Only", "CLI Only Mode", 35),
                    new EnumEntryDescriptor<byte>("ResetOlt", "Reset OLT", "Reset OLT", 36),
                    new EnumEntryDescriptor<byte>("AlarmTemperature", "Alarm Temperature", "Alarm -- Temperature", 37),
                    new EnumEntryDescriptor<byte>("AlarmPower", "Alarm Power", "Alarm -- Power", 38),
                    new EnumEntryDescriptor<byte>("PulseHandler", "Pulse Handler", "Pulse Handler", 39),
                    new EnumEntryDescriptor<byte>("OpticalTxDegradePon1", "Optical Tx Degrade Pon1", "Optical Tx Degrade -- PON 1", 40),
                    new EnumEntryDescriptor<byte>("OpticalTxDegradePon2", "Optical Tx Degrade Pon2", "Optical Tx Degrade -- PON 2", 41),
                    new EnumEntryDescriptor<byte>("OpticalTxFailurePon1", "Optical Tx Failure Pon1", "Optical Tx Failure -- PON 1", 42),
                    new EnumEntryDescriptor<byte>("OpticalTxFailurePon2", "Optical Tx Failure Pon2", "Optical Tx Failure -- PON 2", 43),
                    new EnumEntryDescriptor<byte>("SlotId0", "Slot Id0", "Slot Id 0", 44),
                    new EnumEntryDescriptor<byte>("SlotId1", "Slot Id1", "Slot Id 1", 45),
                    new EnumEntryDescriptor<byte>("SlotId2", "Slot Id2", "Slot Id 2", 46),
                    new EnumEntryDescriptor<byte>("SlotId3", "Slot Id3", "Slot Id 3", 47),
                    new EnumEntryDescriptor<byte>("SlotId4", "Slot Id4", "Slot Id 4", 48),
                    new EnumEntryDescriptor<byte>("UserAlarm0", "User Alarm0", "User Alarm 0", 49),
                    new EnumEntryDescriptor<byte>("UserAlarm1", "User Alarm1", "User Alarm 1", 50),
                    new EnumEntryDescriptor<byte>("Tdo", "Tdo", "TDO", 51),
                    new EnumEntryDescriptor<byte>("LedSignalOnPon1", "Led Signal On Pon1", "LED -- Signal On -- PON 1", 96),
                    new EnumEntryDescriptor<byte>("LedSignalOnPon2", "Led Signal On Pon2", "LED -- Signal On -- PON 2", 97),
                    new EnumEntryDescriptor<byte>("LedSpeedPon1", "Led Speed Pon1", "LED -- Speed -- PON 1", 98),
                    new EnumEntryDescriptor<byte>("LedSpeedPon2", "Led Speed Pon2", "LED -- Speed -- PON 2", 99),
                    new EnumEntryDescriptor<byte>("LedTxActivityNni1", "Led Tx Activity NNI-1", "LED -- Tx Activity -- NNI-1", 100),
                    new EnumEntryDescriptor<byte>("LedTxActivityNni2", "Led Tx Activity NNI-2", "LED -- Tx Activity -- NNI-2", 101),
                    new EnumEntryDescriptor<byte>("LedRxActivityNni1", "Led Rx Activity NNI-1", "LED -- Rx Activity -- NNI-1", 102),
                    new EnumEntryDescriptor<byte>("LedRxActivityNni2", "Led Rx Activity NNI-2", "LED -- Rx Activity -- NNI-2", 103),
                    new EnumEntryDescriptor<byte>("LedSystemStatus", "Led System Status", "LED -- System Status", 104),
                    new EnumEntryDescriptor<byte>("LedRemoteAlarm", "Led Remote Alarm", "LED -- Remote Alarm", 105),
                    new EnumEntryDescriptor<byte>("LedRemoteLoopback", "Led Remote Loopback", "LED -- Remote Loopback", 106),
                    new EnumEntryDescriptor<byte>("LedFiberA", "Led Fiber A", "LED -- Fiber A", 107),
                    new EnumEntryDescriptor<byte>("LedFiberB", "Led Fiber B", "LED -- Fiber B", 108),
                    new EnumEntryDescriptor<byte>("LedFiberC", "Led Fiber C", "LED -- Fiber C", 109),
                    new EnumEntryDescriptor<byte>("LedFiberD", "Led Fiber D", "LED -- Fiber D", 110),
                    new EnumEntryDescriptor<byte>("UserOutput0", "User Output0", "User Output 0", 160),
                    new EnumEntryDescriptor<byte>("UserOutput1", "User Output1", "User Output 1", 161),
                    new EnumEntryDescriptor<byte>("UserOutput2", "User Output2", "User Output 2", 162),
                    new EnumEntryDescriptor<byte>("UserOutput3", "User Output3", "User Output 3", 163),
                    new EnumEntryDescriptor<byte>("UserOutput4", "User Output4", "User Output 4", 164),
                    new EnumEntryDescriptor<byte>("UserOutput5", "User Output5", "User Output 5", 165),
                    new EnumEntryDescriptor<byte>("UserOutput6", "User Output6", "User Output 6", 166),
                    new EnumEntryDescriptor<byte>("UserOutput7", "User Output7", "User Output 7", 167),
                    new EnumEntryDescriptor<byte>("UserOutput9", "User Output9", "User Output 9", 169),
                    new EnumEntryDescriptor<byte>("UserOutput10", "User Output10", "User Output 10", 170),
                    new EnumEntryDescriptor<byte>("UserOutput11", "User Output11", "User Output 11", 171),
                    new EnumEntryDescriptor<byte>("UserOutput12", "User Output12", "User Output 12", 172),
                    new EnumEntryDescriptor<byte>("UserOutput13", "User Output13", "User Output 13", 173),
                    new EnumEntryDescriptor<byte>("UserOutput14", "User Output14", "User Output 14", 174),
                    new EnumEntryDescriptor<byte>("UserOutput15", "User Output15", "User Output 15", 175),
                    new EnumEntryDescriptor<byte>("UserOutput16", "User Output16", "User Output 16", 176),
                    new EnumEntryDescriptor<byte>("UserOutput17", "User Output17", "User Output 17", 177),
                    new EnumEntryDescriptor<byte>("UserOutput18", "User Output18", "User Output 18", 178),
                    new EnumEntryDescriptor<byte>("UserOutput19", "User Output19", "User Output 19", 179),
                    new EnumEntryDescriptor<byte>("UserOutput20", "User Output20", "User Output 20", 180),
                    new EnumEntryDescriptor<byte>("UserOutput21", "User Output21", "User Output 21", 181),
                    new EnumEntryDescriptor<byte>("UserOutput22", "User Output22", "User Output 22", 182),
                    new EnumEntryDescriptor<byte>("UserOutput23", "User Output23", "User Output 23", 183),
                    new EnumEntryDescriptor<byte>("UserOutput24", "User Output24", "User Output 24", 184),
                    new EnumEntryDescriptor<byte>("UserOutput25", "User Output25", "User Output 25", 185),
                    new EnumEntryDescriptor<byte>("UserOutput26", "User Output26", "User Output 26", 186),
                    new EnumEntryDescriptor<byte>("UserOutput27", "User Output27", "User Output 27", 187),
                    new EnumEntryDescriptor<byte>("UserOutput28", "User Output28", "User Output 28", 188),
                    new EnumEntryDescriptor<byte>("UserOutput29", "User Output29", "User Output 29", 189),
                    new EnumEntryDescriptor<byte>("UserOutput30", "User Output30", "User Output 30", 190),
                    new EnumEntryDescriptor<byte>("UserOutput31", "User Output31", "User Output 31", 191),
                    new EnumEntryDescriptor<byte>("OpticalTxEnablePon1", "Optical Tx Enable Pon1", "Optical Tx Enable -- PON 1", 192),
                    new EnumEntryDescriptor<byte>("OpticalTxEnablePon2", "Optical Tx Enable Pon2", "Optical Tx Enable -- PON 2", 193),
                    new EnumEntryDescriptor<byte>("Tms", "Tms", "TMS", 194),
                    new EnumEntryDescriptor<byte>("Tck", "Tck", "TCK", 195),
                    new EnumEntryDescriptor<byte>("Tdi", "Tdi", "TDI", 196)
                };
        }
    }

    #endregion
}
