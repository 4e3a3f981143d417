/*
 * Defines the VLAN configuration TLVs for a port as a class family keyed on mode.
 * HostTelbezoVlanTlvBase holds only mode, which is marked as classified by
 * HostTelbezoVlanTlvClassifierAttribute. Each subclass is tagged with one OamTelbezoVlanMode value
 * and presets mode in its constructors, while HostTelbezoVlanTlvUnknown, tagged with no value,
 * keeps unmatched payloads as raw bytes. TelbezoVlanAggregationTable reads itself through its own
 * Unpack override, and TelbezoVlanElement and HostTelbezoOneVlanTranslation are the element types
 * of the list fields.
 */
using System;
using AutoPacker;
using Utilities;
using OltMessages;
using System.IO;

namespace OltMessages
{
    #region HostTelbezoVlanTlvBase
    /// <summary>
    /// A bare instance, as HostIfTelbezoVlan starts with, carries only the default mode value.
    /// </summary>
    public class HostTelbezoVlanTlvBase : AutoPackable, IUsesClassifier
    {
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        [ClassifiedBy(typeof(HostTelbezoVlanTlvClassifierAttribute))]
        public MiroRa.OamTelbezoVlanMode mode;
    }

    [AttributeUsage(System.AttributeTargets.Class)]
    public class HostTelbezoVlanTlvClassifierAttribute : ObjectClassifierAttribute
    {
        public HostTelbezoVlanTlvClassifierAttribute(object classifier)
            : base(classifier) { }
        public HostTelbezoVlanTlvClassifierAttribute() { }
    }
    #endregion

    #region HostTelbezoVlanTlvTransparent
    [HostTelbezoVlanTlvClassifier(MiroRa.OamTelbezoVlanMode.Transparent)]
    public class HostTelbezoVlanTlvTransparent : HostTelbezoVlanTlvBase
    {
        /// <summary>
        /// Transparent mode has no fields beyond mode.
        /// </summary>
        public HostTelbezoVlanTlvTransparent()
        {
            mode = MiroRa.OamTelbezoVlanMode.Transparent;
        }
    }
    #endregion

    #region HostTelbezoVlanTlvTrunk
    [HostTelbezoVlanTlvClassifier(MiroRa.OamTelbezoVlanMode.Trunk)]
    public class HostTelbezoVlanTlvTrunk : HostTelbezoVlanTlvBase
    {
        public HostTelbezoVlanTlvTrunk()
        {
            mode = MiroRa.OamTelbezoVlanMode.Trunk;
        }

        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public ushort defaultEtherType;
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public VlanTag defaultVlanTag = new VlanTag();

        /// <summary>
        /// No count field precedes this array in the class, unlike tableCount in the aggregation
        /// TLV.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public TelbezoVlanElement[] permitted = new TelbezoVlanElement[0];
    }
    #endregion

    #region HostTelbezoVlanTlvAggregate
    [HostTelbezoVlanTlvClassifier(MiroRa.OamTelbezoVlanMode.Aggregation)]
    public class HostTelbezoVlanTlvAggregate : HostTelbezoVlanTlvBase
    {
        public HostTelbezoVlanTlvAggregate()
        {
            mode = MiroRa.OamTelbezoVlanMode.Aggregation;
        }
        
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public ushort defaultEtherType;
        /// <summary>
        /// Flagged as the count that sizes tables on read; it should equal tables.Length when a
        /// message is built by hand.
        /// </summary>
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.Read_2_Bytes_Equal_Count_Of_Objects)]
        public ushort tableCount;
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public VlanTag defaultVlanTag = new VlanTag();
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public TelbezoVlanAggregationTable[] tables = new TelbezoVlanAggregationTable[0];
    }

    public class TelbezoVlanAggregationTable : AutoPackable
    {
        /// <summary>
        /// Reads in a fixed order: vlanCount, destinationEthertype and destinationVlan, then
        /// vlanCount pairs of ethertype and tag, each a ushort that BinaryReader reads
        /// little-endian. A table with vlanCount 2 consumes 6 + 2×4 = 14 bytes, and a count of zero
        /// reads six bytes and leaves vlans empty.
        /// </summary>
        public override void Unpack(BinaryReader b, MessageTypes type, MessageTypes mask)
        {
            vlanCount = b.ReadUInt16();
            destinationEthertype = b.ReadUInt16();
            destinationVlan = new VlanTag(b.ReadUInt16());
            // The array is sized from the count just read and replaces any earlier vlans array.
            vlans = new TelbezoVlanElement[vlanCount];
            for (int i = 0; i < vlanCount; i++)
            {
                vlans[i] = new TelbezoVlanElement();
                // The ethertype is read before the tag, so swapping these two lines would mix up
                // the two values.
                vlans[i].vlanEtherType = b.ReadUInt16();
                vlans[i].vlanTag = new VlanTag(b.ReadUInt16());
            }
        }

        /// <summary>
        /// These fields are flagged HideFromAutoPacking, and the Unpack override above is what
        /// reads them.
        /// </summary>
        [MessageField(PackAttributes.HideFromAutoPacking | PackAttributes.Pack_2_Bytes | PackAttributes.Read_2_Bytes_Equal_Count_Of_Objects)]
        public ushort vlanCount;
        [MessageField(PackAttributes.HideFromAutoPacking | PackAttributes.Pack_2_Bytes)]
        public ushort destinationEthertype;
        [MessageField(PackAttributes.HideFromAutoPacking | PackAttributes.Pack_2_Bytes)]
        public VlanTag destinationVlan = new VlanTag();
        [MessageField(PackAttributes.HideFromAutoPacking | PackAttributes.Pack_2_Bytes)]
        public TelbezoVlanElement[] vlans = new TelbezoVlanElement[0];
    }
    #endregion

    public class TelbezoVlanElement : AutoPackable
    {
        /// <summary>
        /// Flagged HideFromAutoPacking like the table fields; TelbezoVlanAggregationTable.Unpack
        /// fills both fields directly.
        /// </summary>
        [MessageField(PackAttributes.HideFromAutoPacking | PackAttributes.Pack_2_Bytes)]
        public ushort vlanEtherType;
        [MessageField(PackAttributes.HideFromAutoPacking | PackAttributes.Pack_2_Bytes)]
        public VlanTag vlanTag = new VlanTag();
    }

    #region HostTelbezoVlanTlvTag
    [HostTelbezoVlanTlvClassifier(MiroRa.OamTelbezoVlanMode.Tag)]
    public class HostTelbezoVlanTlvTag : HostTelbezoVlanTlvBase
    {
        public HostTelbezoVlanTlvTag()
        {
            mode = MiroRa.OamTelbezoVlanMode.Tag;
        }
        /// <summary>
        /// Sets mode itself instead of chaining to this(), so both constructors yield Tag mode.
        /// </summary>
        public HostTelbezoVlanTlvTag(ushort vlanEtherType, VlanTag vlanTag)
        {
            mode = MiroRa.OamTelbezoVlanMode.Tag;
            this.vlanEtherType = vlanEtherType;
            this.vlanTag = vlanTag;
        }

        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public ushort vlanEtherType;
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public VlanTag vlanTag = new VlanTag();
    }
    #endregion

    [HostTelbezoVlanTlvClassifier(MiroRa.OamTelbezoVlanMode.SpecialTransparent)]
    public class HostTelbezoVlanTlvSpecialTransparent : HostTelbezoVlanTlvBase
    {
        /// <summary>
        /// Chains to the two-argument form with ethertype 0x8100, the IEEE 802.1Q tag protocol
        /// identifier, and a VlanTag built from 0.
        /// </summary>
        public HostTelbezoVlanTlvSpecialTransparent()
            : this(0x8100, new VlanTag(0))
        { }
        public HostTelbezoVlanTlvSpecialTransparent(ushort vlanEtherType, VlanTag defaultTag)
        {
            mode = MiroRa.OamTelbezoVlanMode.SpecialTransparent;
            this.vlanEtherType = vlanEtherType;
            this.defaultTag = defaultTag;
        }
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public ushort vlanEtherType;
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public VlanTag defaultTag = new VlanTag();
    }

    #region HostTelbezoVlanTlvTranslation
    /// <summary>
    /// A PackedClass with no MessageField attributes; the default constructor gives both tags new
    /// VlanTag instances and leaves both ethertypes zero.
    /// </summary>
    public class HostTelbezoOneVlanTranslation : PackedClass
    {
        public HostTelbezoOneVlanTranslation()
        {
            vlanTagOld = new VlanTag();
            vlanTagNew = new VlanTag();
        }
        /// <summary>
        /// Arguments come old before new, with each ethertype before its tag; the body assigns them
        /// in a different order, but only the argument order matters to callers.
        /// </summary>
        public HostTelbezoOneVlanTranslation(ushort vlanEtherTypeOld, VlanTag vlanTagOld, ushort vlanEtherTypeNew, VlanTag vlanTagNew)
        {
            this.vlanEtherTypeNew = vlanEtherTypeNew;
            this.vlanEtherTypeOld = vlanEtherTypeOld;
            this.vlanTagNew = vlanTagNew;
            this.vlanTagOld = vlanTagOld;
        }

        public ushort vlanEtherTypeOld;
        public VlanTag vlanTagOld;
        public ushort vlanEtherTypeNew;
        public VlanTag vlanTagNew;
    }

    [HostTelbezoVlanTlvClassifier(MiroRa.OamTelbezoVlanMode.Translation)]
    public class HostTelbezoVlanTlvTranslation : HostTelbezoVlanTlvBase
    {
        public HostTelbezoVlanTlvTranslation()
        {
            mode = MiroRa.OamTelbezoVlanMode.Translation;
        }
        /// <summary>
        /// If no translations are passed, params supplies an empty array, so translations is null
        /// here only when null is passed explicitly.
        /// </summary>
        public HostTelbezoVlanTlvTranslation(ushort defaultTpid, VlanTag defaultTag, params HostTelbezoOneVlanTranslation[] translations)
        {
            mode = MiroRa.OamTelbezoVlanMode.Translation;
            this.defaultTag = defaultTag;
            this.defaultTpid = defaultTpid;
            this.translations = translations;
        }

        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public ushort defaultTpid;
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes)]
        public VlanTag defaultTag = new VlanTag();
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public HostTelbezoOneVlanTranslation[] translations = new HostTelbezoOneVlanTranslation[0];
    }
    #endregion

    [HostTelbezoVlanTlvClassifier]
    public class HostTelbezoVlanTlvUnknown : HostTelbezoVlanTlvBase
    {
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte[] unknown = new byte[0];
    }
}
