using System;
using System.Collections.Generic;
using Utilities;
using MeldeRo;
using AutoPacker;
using VelvaLin.Telbezo;

namespace VelvaLin.OnuManagement
{
	/// <summary>
	/// Classifier for ONU info TLVs
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TkOnuInfoTlvClassifierAttribute : ObjectClassifierAttribute
	{
		/// <summary>
		/// Creates the attribute with the given classifier
		/// </summary>
		public TkOnuInfoTlvClassifierAttribute(Object classifier)
			: base(classifier)
		{
		}

		/// <summary>
		/// Creates the attribute without a classifier
		/// </summary>
		public TkOnuInfoTlvClassifierAttribute()
			: base()
		{
		}
	}





	/// <summary>
	/// Parameters for Get OLT Links
	/// </summary>
	[TkMessageClassifier(TekMessageID.OltLinks, MessageTypes.GetResponse)]
	[Comment("Gets a list of links currently discovered by the OLT")]
	public class TkOltLinks : TkMessage
	{
		/// <summary>
		/// Links
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest), Comment("Discovered links")]
		public readonly TkContinuousList<TkMacAddr> linkMacs;
	}




	/// <summary>
	/// Parameters for OLT Known Links
	/// </summary>
	[TkMessageClassifier(TekMessageID.OltKnownLinks, MessageTypes.GetResponse)]
	[Comment("Gets a list of links known by the OLT")]
	public class TkOltKnownLinks : TkMessage
	{
		/// <summary>
		/// Links
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest), Comment("All known links")]
		public readonly TkContinuousList<TkMacAddr> linkMacs;
	}



	/// <summary>
	/// Parameters for Clear OLT Link
	/// </summary>
	[TkMessageClassifier(TekMessageID.OltClearLink, MessageTypes.Set)]
	[Comment("Clear all OLT knowlege about a link")]
	public class TkOltClearLink : TkMessage
	{
		/// <summary>
		/// Link to forget
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("Link for OLT to forget")]
		public TkMacAddr toForget;
	}



	/// <summary>
	/// Parameters for OLT block link
	/// </summary>
	[TkMessageClassifier(TekMessageID.BlockLink, MessageTypes.Set)]
	[Comment("Deregister link and/or prevent link from registering")]
	public class TkOltBlockLink : TkMessage
	{
		/// <summary>
		/// EPON port
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("OLT EPON port")]
		public TkPortLabel eponPort;

		/// <summary>
		/// Link to block
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Link to block")]
		public TkMacAddr linkReg;
	}



	/// <summary>
	/// Parameters for OLT UNblock link
	/// </summary>
	[TkMessageClassifier(TekMessageID.UnblockLink, MessageTypes.Set)]
	[Comment("Unblock link so that it may register")]
	public class TkOltUnblockLink : TkMessage
	{
		/// <summary>
		/// EPON port
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("OLT EPON port")]
		public TkPortLabel eponPort;

		/// <summary>
		/// Link to UNblock
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Link to unblock")]
		public TkMacAddr linkReg;
	}



	/// <summary>
	/// Gets the blocked links
	/// </summary>
	[TkMessageClassifier(TekMessageID.OltBlockedLinks, MessageTypes.GetResponse)]
	[Comment("Gets a list of links currently blocked by the OLT")]
	public class TkOltBlockedLinks : TkMessage
	{
		/// <summary>
		/// Epon port
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("OLT EPON port to control")]
		public TkPortLabel port;

		/// <summary>
		/// List of blocked links
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Blocked links")]
		public readonly TkContinuousList<TkMacAddr> linkMacs;
	}



	/// <summary>
	/// Parameters for Force Link Rediscovery
	/// </summary>
	[TkMessageClassifier(TekMessageID.OltForceLinkRediscovery, MessageTypes.Set)]
	[Comment("Deregister link and allow it to reregister")]
	public class TkOltForceLinkRediscovery : TkMessage
	{
		/// <summary>
		/// Link to clear
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("Link to deregister")]
		public TkMacAddr link;
	}



	/// <summary>
	/// Parameters for OLT Auto Link Discovery
	/// </summary>
	[TkMessageClassifier(TekMessageID.AutoLinkDiscovery, (MessageTypes)AutonomousMessageTypes.Autonomous)]
	[Comment("Sent by the OLT when a link is discovered")]
	public class TkAutoLinkDiscovery : TkAutonomousMessage
	{
		/// <summary>
		/// Link that the information is referring to
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("Link that the information is referring to")]
		public TkMacAddr linkMac;

		/// <summary>
		/// ONU/Link information
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("ONU/link information")]
		public TkLinkInformationBase info;
	}


	/// <summary>
	/// Base class for ONU information TLVs
	/// </summary>
	[Comment("Base class for ONU information extra TLVs")]
	[ClassifiedUnpack]
	public class TkOnuInfoTlv : TkAutoConstruct
	{
		/// <summary>
		/// Classifies the ONU information TLVs
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[ClassifiedBy(typeof(TkOnuInfoTlvClassifierAttribute))]
		[Comment("The vendor OUI that pertains to this TLV")]
		public TkOui vendorOui;

		/// <summary>
		/// Length of the contents of the TLV
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[FieldIsTlvLength(0)]
		[Comment("The length of the data in this TLV")]
		public UInt16 length;
	}



	/// <summary>
	/// Parameters for handling unknown ONU info TLVs
	/// </summary>
	[Comment("Parameters for unknown ONU information TLVs")]
	[TkOnuInfoTlvClassifier()]
	public class TkOnuInfoTlvUnknown : TkOnuInfoTlv
	{
		/// <summary>
		/// Unknown TLV contents
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Generic data")]
		public readonly TkContinuousList<byte> extraBytes;
	}






	/// <summary>
	/// Parameters for handling Velbenex ONU info TLVs
	/// </summary>
	[Comment("Parameters for Velbenex ONU information TLVs")]
	[TkOnuInfoTlvClassifier(0)]
	public class TkOnuInfoTlvVelbenex : TkOnuInfoTlv
	{
		/// <summary>
		/// Returns the velbenex classifier
		/// </summary>
		/// <returns></returns>
		public static object GetClassifier()
		{
			// The returned OUI is the value that picks this subclass when a TLV is unpacked. Its
			// bytes come from Oui.Velbenex, and the 0 in the attribute does not decide the match.
			TkOui o = new TkOui();
			o.u8.SetRange(Oui.Velbenex.ouiBytes);
			return o;
		}
	}





	/// <summary>
	/// Parameters for handling LORRETOR ONU info TLVs
	/// </summary>
	[Comment("Parameters for LORRETOR ONU information TLVs")]
	[TkOnuInfoTlvClassifier(0)]
	public class TkOnuInfoTlvLorretor : TkOnuInfoTlv
	{
		/// <summary>
		/// Returns the lorretor classifier
		/// </summary>
		/// <returns></returns>
		public static object GetClassifier()
		{
			// The bytes come from Oui.Lorretor and have to differ from every other subclass's OUI, or a
			// TLV could match more than one class.
			TkOui o = new TkOui();
			o.u8.SetRange(Oui.Lorretor.ouiBytes);
			return o;
		}
	}




	/// <summary>
	/// Parameters for handling TELBEZO ONU info TLVs
	/// </summary>
	[Comment("Parameters for TELBEZO ONU information TLVs")]
	[TkOnuInfoTlvClassifier(0)]
	public class TkOnuInfoTlvTelbezo : TkOnuInfoTlv
	{
		/// <summary>
		/// The version of the TELBEZO extensions
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version of TELBEZO extensions in use for this link")]
		public byte telbezoExtensions;


		/// <summary>
		/// OLT-TELBEZO Onu Firmware  Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Firmware version parameters")]
		public TkTelbezoOnuFirmwareVersionParams firmwareVersion;



		/// <summary>
		/// OLT-TELBEZO Onu chipset  Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Chipset ID parameters")]
		public TkTelbezoOnuChipsetIdParams chipsetId;



		/// <summary>
		/// OLT-TELBEZO Onu serial num Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Serial number parameters")]
		public TkTelbezoOnuSerialNumberParams serialNumber;



		/// <summary>
		/// OLT-TELBEZO Onu capabilities Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Capabilities parameters")]
		public TkTelbezoOnuCapabilitiesParams onuCaps;


		/// <summary>
		/// Returns the telbezo classifier
		/// </summary>
		/// <returns></returns>
		public static object GetClassifier()
		{
			// A TLV carrying this OUI unpacks into the TELBEZO field layout. The KT class has the same
			// fields and differs only in the OUI returned here.
			TkOui o = new TkOui();
			o.u8.SetRange(Oui.Telbezo.ouiBytes);
			return o;
		}
	}




	/// <summary>
	/// Parameters for handling KT ONU info TLVs
	/// </summary>
	[Comment("Parameters for KT ONU information TLVs")]
	[TkOnuInfoTlvClassifier(0)]
	public class TkOnuInfoTlvKt : TkOnuInfoTlv
	{
		/// <summary>
		/// The version of the TELBEZO extensions
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version of TELBEZO extensions in use for this link")]
		public byte telbezoExtensions;


		/// <summary>
		/// OLT-TELBEZO Onu Firmware  Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Firmware version parameters")]
		public TkTelbezoOnuFirmwareVersionParams firmwareVersion;



		/// <summary>
		/// OLT-TELBEZO Onu chipset  Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Chipset ID parameters")]
		public TkTelbezoOnuChipsetIdParams chipsetId;



		/// <summary>
		/// OLT-TELBEZO Onu serial num Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Serial number parameters")]
		public TkTelbezoOnuSerialNumberParams serialNumber;



		/// <summary>
		/// OLT-TELBEZO Onu capabilities Extension paremeters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Capabilities parameters")]
		public TkTelbezoOnuCapabilitiesParams onuCaps;


		/// <summary>
		/// Returns the KT classifier
		/// </summary>
		/// <returns></returns>
		public static object GetClassifier()
		{
			// The field layout is the same as the TELBEZO TLV, and only the Oui.Kt bytes tell the two
			// apart when unpacking.
			TkOui o = new TkOui();
			o.u8.SetRange(Oui.Kt.ouiBytes);
			return o;
		}
	}




	/// <summary>
	/// Handles Tek ONU info TLVs
	/// </summary>
	[Comment("Parameters for Ixnedex ONU information vendor-specific extensions")]
	[TkOnuInfoTlvClassifier(0)]
	public class TkOnuInfoTlvTek : TkOnuInfoTlv
	{
		/// <summary>
		/// Extension version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Extension version")]
		public UInt16 extensonVersion;

		/// <summary>
		/// Firmware version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("The firmware version that the ONU is running")]
		public UInt16 firmwareVersion;



		/// <summary>
		/// Vendor region
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[TkFixedLength(64)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("Vendor defined personality region")]
		public readonly TkFixedList<byte> vendorInfo;


		/// <summary>
		/// Base MAC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Base ONU MAC address")]
		public TkMacAddr baseMac;

		/// <summary>
		/// Maximum number of links
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Maximum number of links")]
		public byte maxLinks;

		/// <summary>
		/// Number of physical and logical ports
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Number of ports including EPON port")]
		public byte numPorts;


		/// <summary>
		/// Total number of upstream queues
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Total number of assignable upstream queues")]
		public byte numUpQueues;

		/// <summary>
		/// Number of queues per link (Upstream)
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Maximum number of queues per link upstream")]
		public byte queuesPerLinkUp;

		/// <summary>
		/// Increment value for queues per link (Upstream)
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Queue increment upstream")]
		public byte queueIncUp;

		/// <summary>
		/// Total number of Dnstream queues
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Total number of assignable downstream queues")]
		public byte numDnQueues;

		/// <summary>
		/// Number of queues per port (Downstream)
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Maximum number of queues per port downstream")]
		public byte queuesPerPortDn;

		/// <summary>
		/// Value to increment by for each queue
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Queue increment downstream")]
		public byte queueIncDn;

		/// <summary>
		/// Upstream buffer available
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("KBytes of upstream buffer available")]
		public UInt16 upBufAvailable;

		/// <summary>
		/// Downstream buffer available
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("KBytes of downstream buffer available")]
		public UInt16 dnBufAvailable;


		/// <summary>
		/// Chipset JEDEC Id
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("ONU chip JEDEC ID")]
		public UInt16 jedecId;

		/// <summary>
		/// Chipset product Id
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("Ixnedex chip product ID")]
		public UInt16 chipId;

		/// <summary>
		/// Chipset product Version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("Ixnedex chip product revision")]
		public UInt32 chipVersion;


		/// <summary>
		/// Laser and extended parameters
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[MessageContinueOnlyIfDataLeft(1)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("Laser Capabilities")]
		public byte laserCaps;


		/// <summary>
		/// Extra bytes contained
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("Unknown TLV contents")]
		public readonly TkContinuousList<byte> extraBytes;

		/// <summary>
		/// Returns the Ixnedex classifier
		/// </summary>
		/// <returns></returns>
		public static object GetClassifier()
		{
			// A TLV carrying this OUI unpacks into the extended layout. Its laserCaps field is
			// read only when at least one byte of data is left, and any remaining bytes land in
			// extraBytes.
			TkOui o = new TkOui();
			o.u8.SetRange(Oui.Tek.ouiBytes);
			return o;
		}
	}




	/// <summary>
	/// OLT Link information
	/// </summary>
	[Comment("Information the OLT reports about the ONU when it registers")]
	public class TkOltLinkInfo : TkAutoConstruct
	{
		/// <summary>
		/// MAC length
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Length of OLT specific ONU info")]
		[FieldIsTlvLength(0)]
		public ushort length;

		/// <summary>
		/// The ONU's OUI
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("The IEEE OUI of the manufacture of the ONU (as retrieved from ONU personality)")]
		public TkOui vendorOui;

		/// <summary>
		/// The ONU's product code
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("The product code of the ONU (as retrieved from ONU personality)")]
		public UInt16 productCode;

		/// <summary>
		/// The ONU's product version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("The product version of the ONU (as retrieved from ONU personality)")]
		public UInt16 productVersion;

		/// <summary>
		/// The ONU's assigned LLID
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("The currently assigned LLID")]
		public UInt16 llid;

		/// <summary>
		/// The ONU's current round trip time
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("The current round trip time (range value)")]
		public UInt16 rtt;

		/// <summary>
		/// The ONU's attached EPON port on the OLT
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Which EPON port the ONU is registered on.")]
		public byte eponPort;

		/// <summary>
		/// Bytes that follow the packed section
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		[Comment("Unknown TLV contents")]
		public readonly TkContinuousList<byte> extraBytes;
	}





	/// <summary>
	/// containment class
	/// </summary>
	[Comment("ONU/Link information base structure")]
	public class TkLinkInformationBase : TkAutoConstruct
	{

		/// <summary>
		/// Vendor TLVs
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Information about the link from the OLT's pespecitve")]
		public TkOltLinkInfo infoFromOlt;

		/// <summary>
		/// Vendor TLVs
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Vendor specific ONU information")]
		public readonly TkContinuousList<TkOnuInfoTlv> tlvs;
	}




	/// <summary>
	/// Parameters for Get ONU Information message
	/// </summary>
	[TkMessageClassifier(TekMessageID.OnuInformation, MessageTypes.GetResponse)]
	[Comment("Gathers information about an ONU/Logical Link")]
	public class TkOnuInformation : TkMessage
	{
		/// <summary>
		/// Logical link to query
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to gather information about")]
		public TkMacAddr linkMac;

		/// <summary>
		/// ONU/link information
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("ONU/link information")]
		public TkLinkInformationBase info;
	}



	/// <summary>
	/// Reset ONU message parameters
	/// </summary>
	[TkMessageClassifier(TekMessageID.Reset, MessageTypes.Set)]
	[Comment("Request ONU reset itself")]
	public class TkOnuReset : TkMessage
	{
		/// <summary>
		/// ONU to reset
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to reset")]
		public TkMacAddr toReset;
	}



	/// <summary>
	/// Queue configuration group
	/// </summary>
	[Comment("Queue sizes per link or port")]
	public class TkOnuQueueConfigGroup : TkAutoConstruct
	{

		/// <summary>
		/// Queue size
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[TkMaxLength(17)]
		[Comment("The size of each queue")]
		public readonly TkCountListU8<byte> queueSizes;
	}



	/// <summary>
	/// Onu queue configuration
	/// </summary>
	[TkMessageClassifier(TekMessageID.SetQueueConfig, MessageTypes.Set)]
	[TkMessageClassifier(TekMessageID.QueueConfig, MessageTypes.GetResponse)]
	[Comment("Manages ONU queue configuration")]
	public class TkOnuQueueConfig : TkMessage
	{
		/// <summary>
		/// The ONU MAC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to configure")]
		public TkMacAddr onuMac;

		/// <summary>
		/// List of uplinks
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[TkMaxLength(8)]
		[Comment("Upstream configuration -- logical links")]
		public readonly TkCountListU8<TkOnuQueueConfigGroup> upLinks;

		/// <summary>
		/// List of downstream ports
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[TkMaxLength(4)]
		[Comment("Downstream configuration -- user ports")]
		public readonly TkCountListU8<TkOnuQueueConfigGroup> dnPorts;

		/// <summary>
		/// flooding queue size
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[TkMaxLength(1)]
		[Comment("Flooding queue sizes")]
		public readonly TkCountListU8<byte> floodingQueueSizes;
	}


	/// <summary>
	/// Ixnedex broadcast queue configuration
	/// </summary>
	[TkMessageClassifier(TekMessageID.TekBroadcastQueue, MessageTypes.GetResponse)]
	[TkMessageClassifier(TekMessageID.SetTekBroadcastQueue, MessageTypes.Set)]
	[Comment("Changes the ONU downstream broadcast/multicast queue")]
	public class TkOnuBroadcastQueue : TkMessage
	{
		/// <summary>
		/// ONU to configure
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to configure")]
		public TkMacAddr onuMac;


		/// <summary>
		/// List of broadcast queues
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Downstream broadcast queue per port")]
		public readonly TkCountListU8<byte> queues;
	}



	/// <summary>
	/// Allow user traffic to flow on an ONU
	/// </summary>
	[TkMessageClassifier(TekMessageID.EnableUserTraffic, MessageTypes.Set)]
	[Comment("Allow user traffic for an ONU")]
	public class TkOnuEnableUserTraffic : TkMessage
	{
		/// <summary>
		/// ONU to apply to
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to affect")]
		public TkMacAddr onuMac;
	}



	/// <summary>
	/// Disallow user traffic for an ONU
	/// </summary>
	[TkMessageClassifier(TekMessageID.DisableUserTraffic, MessageTypes.Set)]
	[Comment("Disallow user traffic for an ONU")]
	public class TkOnuDisableUserTraffic : TkMessage
	{
		/// <summary>
		/// ONU to apply to
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to affect")]
		public TkMacAddr onuMac;
	}




	/// <summary>
	/// Supposed to restore ONU state
	/// </summary>
	[TkMessageClassifier(TekMessageID.RestoreDefaults, MessageTypes.Set)]
	[Comment("Restore ONU defaults from NVS")]
	public class TkOnuRestoreDefaults : TkMessage
	{
		/// <summary>
		/// ONU to apply to
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to restore defaults (erase NVS) on")]
		public TkMacAddr toRestore;
	}
	

	/// <summary>
	/// LINK OAm Rate
	/// </summary>
	[TkMessageClassifier(TekMessageID.LinkOamRate, MessageTypes.GetResponse)]
	[TkMessageClassifier(TekMessageID.SetLinkOamRate, MessageTypes.Set)]
	[Comment("Manages OAM rate for a specific link")]
	public class TkLinkOamRate : TkMessage
	{
		/// <summary>
		/// Link to set OAM rate On
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("Link to Get/Set OAM rate On")]
		public TkMacAddr link;

		/// <summary>
		/// Maximum number of OAM frames
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Maximum number of OAM frames in units of PDUs/100ms")]
		public byte maxRate;
		
		/// <summary>
		/// Minimum number of OAM frames in time
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("Number of 100ms periods between heartbeats")]
		public byte minRate;
	}

	/// <summary>
	/// Per-link field selector 
	/// </summary>
	[Comment("Single ONU field selector")]
	public class TkOnuFieldSelector : TkAutoConstruct
	{
		/// <summary>
		/// Reference counter
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Reference count")]
		public byte refCount;
		/// <summary>
		/// Layer select
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Layer select")]
		public byte layerSelect;
		/// <summary>
		/// DWORD Offset
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("DWORD offset into field")]
		public byte dwordOffset;
		/// <summary>
		/// Least significant bit position
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Least significant bit offset")]
		public byte lsb;
		/// <summary>
		/// Bit width of field
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Bit width of field")]
		public byte bitWidth;
	}


	/// <summary>
	/// Field Selectors
	/// </summary>
	[TkMessageClassifier(TekMessageID.TekFieldSelectors, MessageTypes.GetResponse)]
	[TkMessageClassifier(TekMessageID.SetTekFieldSelectors, MessageTypes.Set)]
	[Comment("Changes the field selectors on the LUE of an ONU")]
	public class TkOnuFieldSelectors : TkMessage
	{
		/// <summary>
		/// Port to apply too
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("Target ONU port")]
		public TkPortLabel port;

		/// <summary>
		/// Field selectors
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Rest)]
		[Comment("LUE Field selectors")]
		public readonly TkCountListU8<TkOnuFieldSelector> fields;
	}





	/// <summary>
	/// Get Firmware version info
	/// </summary>
	[TkMessageClassifier(TekMessageID.LoadInformation, MessageTypes.GetResponse)]
	[Comment("Gathers information about the firmware loads on the ONU")]
	public class TkOnuLoadInformation : TkMessage
	{
		/// <summary>
		/// MAC address queried
		/// </summary>
		[MessageFieldAttribute(PackAttributes.MessageScope)]
		[Comment("ONU to gather information about")]
		public TkMacAddr onuMac;

		/// <summary>
		/// Boot version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version number of the boot load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt16 bootVer;


		/// <summary>
		/// Boot CRC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("CRC of the boot load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt32 bootCrc;

		/// <summary>
		/// Personality version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version number of the personality load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt16 persVer;

		/// <summary>
		/// Personality CRC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("CRC of the personality load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt32 persCrc;

		/// <summary>
		/// App 0 version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version number of the first app load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt16 app0Ver;

		/// <summary>
		/// App 0 CRC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("CRC of the first app load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt32 app0Crc;

		/// <summary>
		/// App 1 version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version number of the second app load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt16 app1Ver;

		/// <summary>
		/// App 1 CRC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("CRC of the second app load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt32 app1Crc;

		/// <summary>
		/// Diag version
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("Version number of the diagnostic load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt16 diagVer;

		/// <summary>
		/// Diag CRC
		/// </summary>
		[MessageFieldAttribute(PackAttributes.Auto)]
		[Comment("CRC of the diagnostic load")]
		[DisplayInfo(DisplayModeInfo.AsHex)]
		public UInt32 diagCrc;
	}
}
