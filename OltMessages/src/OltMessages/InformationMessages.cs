/*
 * Declares the byte layouts of vendor-specific ONU information records and of the Tek extension
 * block for the V0 message. AutoPacker packs and unpacks each MessageField member in declaration
 * order, and nested AutoPackable members such as chipId contribute their own fields inline. Each
 * record class pairs a classifier attribute with a static GetClassifier returning the OUI it
 * belongs to. The Tek block is chosen by its leading 16-bit value instead.
 */
using System;
using AutoPacker;
using Utilities;
using OltMessages;

namespace OltMessages
{
	#region TELBEZO OUI Info Tlvs
	//------------------------------------------------------------------------
	// TelbezoChipsetIdTlvV0
	//
	public class TelbezoChipsetIdTlvV0 : AutoPackable
	{
		/// <summary>
		/// Chipset identity block shared by the TELBEZO and KT records. designDate starts as 3
		/// bytes.
		/// </summary>
		[MessageField()]
		public UInt16 vendorId;
		[MessageField()]
		public UInt16 chipModel;
		[MessageField()]
		public byte revision;
		[MessageField()]
		public byte[] designDate = new byte[3];
	}
	//------------------------------------------------------------------------
	// TelbezoOnuCapsTlvV0
	//
	public class TelbezoOnuCapsTlvV0 : AutoPackable
	{
		/// <summary>
		/// Capability block. Each port count is one byte, and the GE and FE counts are each
		/// followed by a 64-bit bitmap.
		/// </summary>
		[MessageField()]
		public MiroRa.TelbezoServicesSupported services;
		[MessageField()]
		public byte numGePorts;
		[MessageField()]
		public UInt64 geBitmap;
		[MessageField()]
		public byte numFePorts;
		[MessageField()]
		public UInt64 feBitmap;
		[MessageField()]
		public byte numPotsPorts;
		[MessageField()]
		public byte numE1Ports;
		[MessageField()]
		public byte numUpstreamQueues;
		[MessageField()]
		public byte maxQueuesPerPortUp;
		[MessageField()]
		public byte numDownstreamQueues;
		[MessageField()]
		public byte maxQueuesPerPortDn;
		[MessageField()]
		public byte batteryBackup;
	}
	//------------------------------------------------------------------------
	// TelbezoSerialNumberTlvV0
	//
	public class TelbezoSerialNumberTlvV0 : AutoPackable
	{
		[MessageField()]
		public UInt32 onuModel;
		/// <summary>
		/// vendorId, hwVer and swVer start as 4, 8 and 16 bytes, and onuMac starts at
		/// MacAddress.Default.
		/// </summary>
		[MessageField()]
		public byte[] vendorId = new byte[4];
		[MessageField()]
		public MacAddress onuMac = MacAddress.Default;
		[MessageField()]
		public byte[] hwVer = new byte[8];
		[MessageField()]
		public byte[] swVer = new byte[16];
	}
	//------------------------------------------------------------------------
	// InfoTlvTelbezoV0
	// 
	[InfoTlvClassifierV0(0)]
    public class InfoTlvTelbezoV0 : InfoTlvV0
	{
		/// <summary>
		/// Two single-byte fields come first, then fwver (which starts empty), then the chip,
		/// serial and capability blocks in that order. The static GetClassifier between them is not
		/// a field, so it has no effect on the layout.
		/// </summary>
		[MessageField()]
		public byte telbezoExtVer;
		[MessageField()]
		public byte infoLen;
        /// <summary>
        /// This OUI selects this layout for TELBEZO records. KT records reuse the same chipset, serial
        /// and capability layouts under their own OUI.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Telbezo;
        }
        [MessageField()]
		public byte[] fwver = new byte[0];
		[MessageField()]
		public TelbezoChipsetIdTlvV0 chipId = new TelbezoChipsetIdTlvV0();
		[MessageField()]
		public TelbezoSerialNumberTlvV0 sn = new TelbezoSerialNumberTlvV0();
		[MessageField()]
		public TelbezoOnuCapsTlvV0 caps = new TelbezoOnuCapsTlvV0();
	}
	#endregion
	#region Unknown Info Tlv
	//------------------------------------------------------------------------
	// InfoTlvUnknownV0
	// 
	[InfoTlvClassifierV0]
    public class InfoTlvUnknownV0 : InfoTlvV0
	{
        /// <summary>
        /// Unlike the vendor classes, this one has no GetClassifier and its attribute names no
        /// value. Its payload is kept as raw bytes in val, of any length.
        /// </summary>
        [MessageField(PackAttributes.ArraySizeAny)]
		public byte[] val;
    }

    #endregion

    #region LORRETOR Info Tlv V0
    //------------------------------------------------------------------------
    // InfoTlvLorretorV0
    // 
    [InfoTlvClassifierV0(0)]
    public class InfoTlvLorretorV0 : InfoTlvV0
    {
        /// <summary>
        /// LORRETOR records are recognised but carry no fields beyond the base record.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Lorretor;
        }
    }
    #endregion

    #region Velbenex Info Tlv
    //------------------------------------------------------------------------
    // InfoTlvVelbenex
    // 
    [InfoTlvClassifier(0)]
    public class InfoTlvVelbenex: InfoTlv
    {
        /// <summary>
        /// Velbenex records use the newer InfoTlv base but decode no payload of their own.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Velbenex;
        }
    }
    #endregion

    #region Kt Info Tlv
    //------------------------------------------------------------------------
    // InfoTlvKtV0
    // 
    [InfoTlvClassifierV0(0)]
    public class InfoTlvKtV0 : InfoTlvV0
    {
        /// <summary>
        /// Keep this field order identical to InfoTlvTelbezoV0 whenever either one changes, since
        /// both read the same block types.
        /// </summary>
        [MessageField()]
        public byte ktExtVer;
        [MessageField()]
        public byte infoLen;
        public static object GetClassifier()
        {
            return Oui.Kt;
        }
        [MessageField()]
        public byte[] fwver = new byte[0];
        [MessageField()]
        public TelbezoChipsetIdTlvV0 chipId = new TelbezoChipsetIdTlvV0();
        [MessageField()]
        public TelbezoSerialNumberTlvV0 sn = new TelbezoSerialNumberTlvV0();
        [MessageField()]
        public TelbezoOnuCapsTlvV0 caps = new TelbezoOnuCapsTlvV0();
    }
    #endregion

    #region Tek Info Tlv
    //------------------------------------------------------------------------
    // TekInfoTlvBaseV0
    // 
    public class TekInfoTlvBaseV0 : AutoPackable, IUsesClassifier
    {
        /// <summary>
        /// This 16-bit value picks the subclass through TekInfoClassifierV0Attribute. A value of
        /// 0x0000 selects TekInfoNotExistV0, which adds no fields.
        /// </summary>
        [MessageField()]
        [ClassifiedBy(typeof(TekInfoClassifierV0Attribute))]
        public UInt16 extentionsSupported;

    }
    //------------------------------------------------------------------------
    // TekInfoNotExistV0
    // 
    [TekInfoClassifierV0((UInt16)0x0000)]
    public class TekInfoNotExistV0 : TekInfoTlvBaseV0
    {}
    //------------------------------------------------------------------------
    // TekInfoTlvV0
    //
    [TekInfoClassifierV0]
    public class TekInfoTlvV0 : TekInfoTlvBaseV0
    {
        /// <summary>
        /// These fields exist only on TekInfoTlvV0. GetLinkInformationBaseV0.HasTekTlv tests for
        /// this type, so its Tek accessors throw when the block is TekInfoNotExistV0.
        /// </summary>
        [MessageField()]
        public UInt16 firmwareVersion;

        [MessageField()]
        public byte maxLinks;

        [MessageField()]
        public byte numPorts;

        [MessageField()]
        public byte numAssignableUpstreamQueues;

        [MessageField()]
        public byte maxQueuesPerLinkUpstream;

        [MessageField()]
        public byte queueIncrementUpstream;

        [MessageField()]
        public byte numAssignableDownstreamQueues;

        [MessageField()]
        public byte maxQueuesPerLinkDownstream;

        [MessageField()]
        public byte queueIncrementDownstream;

        [MessageField()]
        public UInt16 kbytesUpstreamBufferAvailable;

        [MessageField()]
        public UInt16 kbytesDownstreamBufferAvailable;

        /// <summary>
        /// jdecId, chipId and chipVer carry MessageContinueOnlyIfDataLeft with their own sizes of
        /// 2, 2 and 4 bytes.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(2), MessageField()]
        public UInt16 jdecId;

        [MessageContinueOnlyIfDataLeft(2), MessageField()]
        public UInt16 chipId;

        [MessageContinueOnlyIfDataLeft(4), MessageField()]
        public UInt32 chipVer;


        public static Object GetClassifier()
        {
            return Oui.Tek;
        }

        /// <summary>
        /// vendorInfo starts as 64 bytes and is followed by onuMac. After that, extra takes
        /// whatever bytes remain, possibly none.
        /// </summary>
        [MessageField()]
        public byte[] vendorInfo = new byte[64];

        [MessageField()]
        public MacAddress onuMac = MacAddress.Default;

        [MessageField(PackAttributes.ArraySizeAny)]
        public byte[] extra = new byte[0];

    }

    #endregion

}
