/*
 * Describes OltFieldSelector and three byte-backed enums to the message framework so their values
 * can be shown and edited by name. OltFieldSelectorDescriptor lists five field descriptors. Each
 * of those reads or writes one property of a passed-in OltFieldSelector through GetValue and
 * SetValue, and holds no state of its own. The descriptors for OltDiagnosticTestType,
 * MulticastGroupLeaveState and MpcpRegGateMode each pass type-level names and a category to the
 * EnumDescriptor base and return a fixed table of named byte values from GetEntries. No call order
 * is needed, because every descriptor is complete once constructed.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Describes OltFieldSelector to the message framework so its five properties can be displayed
	/// and edited by name.
	/// </summary>
	internal class OltFieldSelectorDescriptor : StructureDescriptor<OltFieldSelector>
	{
		/// <summary>
		/// Registers the structure under OltManagement with null as the last argument. GetFields,
		/// not the constructor, supplies the member list.
		/// </summary>
		public OltFieldSelectorDescriptor()
			: base("OltFieldSelector",
                    "OLT Field Selector",
                    "Single OLT field selector",
                    Categories.OltManagement,
                    null)
		{
		}

		/// <summary>
		/// Returns a new array of new descriptor instances on each call, in the order RefCount,
		/// LayerSelect, DwordOffset, Lsb, BitWidth, which is the order a caller walking the result
		/// meets them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
                // Each entry wraps one property of OltFieldSelector. A property left out of this
                // array has no descriptor here and cannot be reached through this structure
                // descriptor.
                return new IFieldDescriptor[]{
                    new OltFieldSelector_RefCountFieldDescriptor(),
                    new OltFieldSelector_LayerSelectFieldDescriptor(),
                    new OltFieldSelector_DwordOffsetFieldDescriptor(),
                    new OltFieldSelector_LsbFieldDescriptor(),
                    new OltFieldSelector_BitWidthFieldDescriptor()};
		}
    }

    /// <summary>
    /// RefCount is the only UInt16 field in the selector, so it accepts 0 to 65535. The remaining
    /// fields are Byte and accept 0 to 255.
    /// </summary>
    internal class OltFieldSelector_RefCountFieldDescriptor : FieldDescriptor<UInt16,OltFieldSelector>
    {
        /// <summary>
        /// The first argument is the property name exactly as written, the second is its display
        /// form and the third is its description.
        /// </summary>
        public OltFieldSelector_RefCountFieldDescriptor()
            :base("RefCount", "Ref Count", "Reference count")
        {
        }

        /// <summary>
        /// Reads the property directly from the given parent, so the result is whatever the
        /// selector holds at that moment.
        /// </summary>
        public override System.UInt16 GetValue(OltFieldSelector parent)
        {
            return parent.RefCount;
        }

        /// <summary>
        /// Stores the value with no check beyond its UInt16 type, so 0 and 65535 are both written
        /// as given.
        /// </summary>
        public override void SetValue(OltFieldSelector parent, System.UInt16 value)
        {
            parent.RefCount = value;
        }
    }
    /// <summary>
    /// Follows the same get and set pattern as RefCount, differing only in the Byte type and in
    /// touching LayerSelect.
    /// </summary>
    internal class OltFieldSelector_LayerSelectFieldDescriptor : FieldDescriptor<Byte,OltFieldSelector>
    {
        public OltFieldSelector_LayerSelectFieldDescriptor()
            :base("LayerSelect", "Layer Select", "Layer select")
        {
        }

        public override System.Byte GetValue(OltFieldSelector parent)
        {
            return parent.LayerSelect;
        }

        public override void SetValue(OltFieldSelector parent, System.Byte value)
        {
            parent.LayerSelect = value;
        }
    }
    /// <summary>
    /// DwordOffset, Lsb and BitWidth are each set on their own, and no descriptor here checks one
    /// against another, so Lsb 30 with BitWidth 8 is stored exactly as given.
    /// </summary>
    internal class OltFieldSelector_DwordOffsetFieldDescriptor : FieldDescriptor<Byte,OltFieldSelector>
    {
        public OltFieldSelector_DwordOffsetFieldDescriptor()
            :base("DwordOffset", "Dword Offset", "DWORD offset into field")
        {
        }

        public override System.Byte GetValue(OltFieldSelector parent)
        {
            return parent.DwordOffset;
        }

        public override void SetValue(OltFieldSelector parent, System.Byte value)
        {
            parent.DwordOffset = value;
        }
    }
    internal class OltFieldSelector_LsbFieldDescriptor : FieldDescriptor<Byte,OltFieldSelector>
    {
        /// <summary>
        /// The display name Lsb is the code name unchanged, since the name has no inner word break
        /// to split on.
        /// </summary>
        public OltFieldSelector_LsbFieldDescriptor()
            :base("Lsb", "Lsb", "Least significant bit offset")
        {
        }

        public override System.Byte GetValue(OltFieldSelector parent)
        {
            return parent.Lsb;
        }

        public override void SetValue(OltFieldSelector parent, System.Byte value)
        {
            parent.Lsb = value;
        }
    }
    internal class OltFieldSelector_BitWidthFieldDescriptor : FieldDescriptor<Byte,OltFieldSelector>
    {
        public OltFieldSelector_BitWidthFieldDescriptor()
            :base("BitWidth", "Bit Width", "Bit width of field")
        {
        }

        public override System.Byte GetValue(OltFieldSelector parent)
        {
            return parent.BitWidth;
        }

        /// <summary>
        /// Like every SetValue here, this assigns one property and returns nothing, so the caller
        /// gets no sign of whether the value fits the other fields.
        /// </summary>
        public override void SetValue(OltFieldSelector parent, System.Byte value)
        {
            parent.BitWidth = value;
        }
    }
    /// <summary>
    /// The byte values are not contiguous and fall into groups by high nibble: 16 to 18 (0x10 to
    /// 0x12) are SDRAM tests, 32 to 35 (0x20 to 0x23) are flash tests, and 48 (0x30) is the packet
    /// buffer test.
    /// </summary>
    internal class OltDiagnosticTestTypeDescriptor : EnumDescriptor<OltDiagnosticTestType,Byte>
    {
        /// <summary>
        /// Registered under OltLowLevel rather than OltManagement, with false as the last argument
        /// like the LueDataPortTableSel descriptor.
        /// </summary>
        public OltDiagnosticTestTypeDescriptor()
            : base("OltDiagnosticTestType",
                    "OLT Diagnostic Test Type",
                    "Possible types of OLT diagnostic tests",
                    Categories.OltLowLevel,
                    false)
		{
		}

		/// <summary>
		/// Builds seven entries on each call, in ascending byte order. For example, 34 is 0x22, so
		/// it sits in the flash group as ProcessorFlashFullWrite, while 49 (0x31) has no entry.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
                // Each Byte here must equal the value of the OltDiagnosticTestType member with the
                // same name. 33 and 19 to 31 have no entry.
                return new EnumEntryDescriptor<Byte>[]{
                   new EnumEntryDescriptor<Byte>(
                        "ProcessorSdramDataBus",
                        "Processor Sdram Data Bus",
                        "Processor SDRAM data bus test",
                        16
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "ProcessorSdramAddressBus",
                        "Processor Sdram Address Bus",
                        "Processor SDRAM address bus test",
                        17
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "ProcessorSdramFullWrite",
                        "Processor Sdram Full Write",
                        "Processor SDRAM full write test",
                        18
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "ProcessorFlashDataBus",
                        "Processor Flash Data Bus",
                        "Processor flash data bus test",
                        32
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "ProcessorFlashFullWrite",
                        "Processor Flash Full Write",
                        "Processor flash full write test",
                        34
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "ProcessorFlashCrcValidation",
                        "Processor Flash Crc Validation",
                        "Processor flash TELBEZO validation test",
                        35
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "PacketBufferDdr2InternalLoopback",
                        "Packet Buffer Ddr2 Internal Loopback",
                        "Packet buffer DDR2 internal loopback test",
                        48
                        )
                };
		}
    }

    /// <summary>
    /// The values 0, 1, 4, 16 and 32 are sparse. 2, 3, 5 to 15 and 17 to 31 have no entry, so any
    /// new member needs a value outside the listed set.
    /// </summary>
    internal class MulticastGroupLeaveStateDescriptor : EnumDescriptor<MulticastGroupLeaveState,Byte>
    {
        /// <summary>
        /// Unlike the other enum descriptors in these files, this one passes true as the last
        /// argument. It is registered under Igmp.
        /// </summary>
        public MulticastGroupLeaveStateDescriptor()
            : base("MulticastGroupLeaveState",
                    "Multicast Group Leave State",
                    "Modes in which an IPMC group can be left",
                    Categories.Igmp,
                    true)
		{
		}

		/// <summary>
		/// Builds five entries per call. The two Remote entries have display names that are not the
		/// code name split into words, so RemoteGenerate shows as Remote (Generate Leave Report)
		/// rather than Remote Generate.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
                // The Byte in each entry must match the MulticastGroupLeaveState member of the
                // same name.
                return new EnumEntryDescriptor<Byte>[]{
                   new EnumEntryDescriptor<Byte>(
                        "DoNotGenerateLeave",
                        "Do Not Generate Leave",
                        "Leave local, but do not generate leave",
                        0
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "GenerateLeave",
                        "Generate Leave",
                        "Leave local and generate leave",
                        1
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "NoChange",
                        "No Change",
                        "Local join state will not be changed",
                        4
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "RemoteDoNotGenerate",
                        "Remote (Do Not Generate Leave Report)",
                        "Remove remote join, do not generate leave report",
                        16
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "RemoteGenerate",
                        "Remote (Generate Leave Report)",
                        "Remove remote join, generate leave report",
                        32
                        )
                };
		}
    }

    /// <summary>
    /// Only two modes exist, 0 and 1. Each must match its MpcpRegGateMode member.
    /// </summary>
    internal class MpcpRegGateModeDescriptor : EnumDescriptor<MpcpRegGateMode,Byte>
    {
        /// <summary>
        /// Shares the OltManagement category with OltFieldSelectorDescriptor and passes false as
        /// the last argument.
        /// </summary>
        public MpcpRegGateModeDescriptor()
            : base("MpcpRegGateMode",
                    "Mpcp Reg Gate Mode",
                    "MPCP register gate modes",
                    Categories.OltManagement,
                    false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
                // The first entry uses Ixnedex as both code name and display name. A byte of 0
                // shows as Ixnedex and 1 as Custom, and any other byte has no entry.
                return new EnumEntryDescriptor<Byte>[]{
                   new EnumEntryDescriptor<Byte>(
                        "Ixnedex",
                        "Ixnedex",
                        "Ixnedex MPCP registration mode",
                        0
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "Custom",
                        "Custom",
                        "Non-Ixnedex MPCP registration mode",
                        1
                        )
                };
		}
    }
}
