#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// Each member's numeric value is the byte sent on the wire, so values must not be renumbered
	/// or reordered. Byte 0x22 has no member, and the ranges between 0x33 and 0x60, 0x6E and 0xA0,
	/// and above 0xC4 are also unused.
	/// </summary>
	public enum OltGpioPurpose : byte
	{
		Unused = (byte)0x00,
		UserInput0 = (byte)0x01,
		UserInput1 = (byte)0x02,
		UserInput2 = (byte)0x03,
		UserInput3 = (byte)0x04,
		UserInput4 = (byte)0x05,
		UserInput5 = (byte)0x06,
		UserInput6 = (byte)0x07,
		UserInput7 = (byte)0x08,
		UserInput8 = (byte)0x09,
		UserInput9 = (byte)0x0A,
		UserInput10 = (byte)0x0B,
		UserInput11 = (byte)0x0C,
		UserInput12 = (byte)0x0D,
		UserInput13 = (byte)0x0E,
		UserInput14 = (byte)0x0F,
		UserInput15 = (byte)0x10,
		UserInput16 = (byte)0x11,
		UserInput17 = (byte)0x12,
		UserInput18 = (byte)0x13,
		UserInput19 = (byte)0x14,
		UserInput20 = (byte)0x15,
		UserInput21 = (byte)0x16,
		UserInput22 = (byte)0x17,
		UserInput23 = (byte)0x18,
		UserInput24 = (byte)0x19,
		UserInput25 = (byte)0x1A,
		UserInput26 = (byte)0x1B,
		UserInput27 = (byte)0x1C,
		UserInput28 = (byte)0x1D,
		UserInput29 = (byte)0x1E,
		UserInput30 = (byte)0x1F,
		UserInput31 = (byte)0x20,
		/// <summary>
		/// Inputs run from 0x01 to 0x20, so UserInputN is N + 1; for example UserInput31 is 0x20.
		/// </summary>
		StatsOff = (byte)0x21,
		CliOnly = (byte)0x23,
		ResetOlt = (byte)0x24,
		AlarmTemperature = (byte)0x25,
		AlarmPower = (byte)0x26,
		PulseHandler = (byte)0x27,
		OpticalTxDegradePon1 = (byte)0x28,
		OpticalTxDegradePon2 = (byte)0x29,
		OpticalTxFailurePon1 = (byte)0x2A,
		OpticalTxFailurePon2 = (byte)0x2B,
		SlotId0 = (byte)0x2C,
		SlotId1 = (byte)0x2D,
		SlotId2 = (byte)0x2E,
		SlotId3 = (byte)0x2F,
		SlotId4 = (byte)0x30,
		UserAlarm0 = (byte)0x31,
		UserAlarm1 = (byte)0x32,
		Tdo = (byte)0x33,
		LedSignalOnPon1 = (byte)0x60,
		LedSignalOnPon2 = (byte)0x61,
		LedSpeedPon1 = (byte)0x62,
		LedSpeedPon2 = (byte)0x63,
		LedTxActivityNni1 = (byte)0x64,
		LedTxActivityNni2 = (byte)0x65,
		LedRxActivityNni1 = (byte)0x66,
		LedRxActivityNni2 = (byte)0x67,
		LedSystemStatus = (byte)0x68,
		LedRemoteAlarm = (byte)0x69,
		LedRemoteLoopback = (byte)0x6A,
		LedFiberA = (byte)0x6B,
		LedFiberB = (byte)0x6C,
		LedFiberC = (byte)0x6D,
		LedFiberD = (byte)0x6E,
		/// <summary>
		/// Output values run 0xA0 upward, so UserOutputN is not simply 0xA0 plus N here:
		/// UserOutput4 is 0xA3, and 0xA4 and 0xA8 have no member.
		/// </summary>
		UserOutput0 = (byte)0xA0,
		UserOutput1 = (byte)0xA1,
		UserOutput2 = (byte)0xA2,
		UserOutput4 = (byte)0xA3,
		UserOutput5 = (byte)0xA5,
		UserOutput6 = (byte)0xA6,
		UserOutput7 = (byte)0xA7,
		UserOutput9 = (byte)0xA9,
		UserOutput10 = (byte)0xAA,
		UserOutput11 = (byte)0xAB,
		UserOutput12 = (byte)0xAC,
		UserOutput13 = (byte)0xAD,
		UserOutput14 = (byte)0xAE,
		UserOutput15 = (byte)0xAF,
		UserOutput16 = (byte)0xB0,
		UserOutput17 = (byte)0xB1,
		UserOutput18 = (byte)0xB2,
		UserOutput19 = (byte)0xB3,
		UserOutput20 = (byte)0xB4,
		UserOutput21 = (byte)0xB5,
		UserOutput22 = (byte)0xB6,
		UserOutput23 = (byte)0xB7,
		UserOutput24 = (byte)0xB8,
		UserOutput25 = (byte)0xB9,
		UserOutput26 = (byte)0xBA,
		UserOutput27 = (byte)0xBB,
		UserOutput28 = (byte)0xBC,
		UserOutput29 = (byte)0xBD,
		UserOutput30 = (byte)0xBE,
		UserOutput31 = (byte)0xBF,
		OpticalTxEnablePon1 = (byte)0xC0,
		OpticalTxEnablePon2 = (byte)0xC1,
		Tms = (byte)0xC2,
		Tck = (byte)0xC3,
		Tdi = (byte)0xC4,
	}
	
	/// <summary>
	/// A flags byte; None (0x00) means no option is set, and combined options are sent as one byte.
	/// </summary>
	[System.Flags]
	public enum OltIgmpFrmOpt : byte
	{
		None = (byte)0x00,
		DoNotProcessFrame = (byte)0x01,
		FwdIfJoined = (byte)0x02,
		FwdIfNotJoined = (byte)0x04,
	}
	
	[System.Flags]
	public enum OltIgmpFwdConPerOlt : byte
	{
		None = (byte)0x00,
		CaptureAll = (byte)0x01,
	}
	
	[System.Flags]
	public enum OltIgmpJoinWay : byte
	{
		None = (byte)0x00,
		RespondToQueries = (byte)0x01,
		RemoveOnNoQueryResponse = (byte)0x02,
		/// <summary>
		/// Normal equals RespondToQueries | RemoveOnNoQueryResponse (0x01 | 0x02 = 0x03), so
		/// testing a value with HasFlag(Normal) is true only when both bits are set.
		/// </summary>
		Normal = (byte)0x03,
	}
	
	/// <summary>
	/// Sent as a 16-bit value, so it takes two bytes on the wire, unlike the byte-sized flag sets.
	/// </summary>
	[System.Flags]
	public enum OltIgmpOptions : ushort
	{
		None = (ushort)0x0000,
		CheckIgmpCheckSum = (ushort)0x0001,
		CheckIgmpIpCheckSum = (ushort)0x0002,
		DropUnmanagedIp = (ushort)0x0004,
	}
	
	[System.Flags]
	public enum OltIgmpPerVlanOpt : byte
	{
		None = (byte)0x00,
		NotifyOnRemoval = (byte)0x01,
		SuppressQueries = (byte)0x02,
	}
	
	[System.Flags]
	public enum OltL3ExtendedOptions : ushort
	{
		None = (ushort)0x0000,
		DisableDownInformAckReplyValidation = (ushort)0x0001,
		DisableUpReleaseValidation = (ushort)0x0002,
		DisableUpDeclineValidation = (ushort)0x0004,
		OverwriteClientOption82 = (ushort)0x0008,
		/// <summary>Enables an alarm when ARP SPOOF detection is enabled.</summary>
		EnableArpSpoofDetectionAlarm = (ushort)0x0020,
	}
	
	[System.Flags]
	public enum OltL3Mode : ushort
	{
		None = (ushort)0x0000,
		DhcpSnooping = (ushort)0x0001,
		DhcpLearning = (ushort)0x0002,
		RelayAgent = (ushort)0x0004,
		RelayAgentSetGiaddr = (ushort)0x0008,
		InsertOpt82ForUnicast = (ushort)0x0010,
		TrustOtherRelayAgent = (ushort)0x0020,
		ArpSnooping = (ushort)0x0040,
		ArpProxy = (ushort)0x0080,
		RarpSnooping = (ushort)0x0100,
		RarpProxy = (ushort)0x0200,
		DisableUpArpReqValidation = (ushort)0x0400,
		DisableDnArpReplyValidation = (ushort)0x0800,
		DisableUpArpReplyValidation = (ushort)0x1000,
		ExcludeUdpFragments = (ushort)0x2000,
		/// <summary>Validate IP checksum received from client.</summary>
		ValidateIpChecksum = (ushort)0x4000,
		/// <summary>Calculate and validate UDP checksum where
		/// necessary. e.g. downstream.</summary>
		ValidateUdpChecksum = (ushort)0x8000,
	}
	
	/// <summary>Attribute 2018 in OLTGPIO.</summary>
	public enum OltLegacyGpioDir : byte
	{
		Input = (byte)0x00,
		Output = (byte)0x01,
	}
	
	[System.Flags]
	public enum OltPerRuleFlags : byte
	{
		None = (byte)0x00,
		Volatile = (byte)0x01,
	}
	
	[System.Flags]
	public enum OltPppoeMode : ushort
	{
		None = (ushort)0x0000,
		SnoopingEnable = (ushort)0x0001,
		/// <summary>Send PADT messages to server.</summary>
		SendPadtToServer = (ushort)0x0002,
		/// <summary>Send PADT messages to client.</summary>
		SendPadtToClient = (ushort)0x0004,
	}
	
	/// <summary>
	/// Sequential command codes 0x00 to 0x07, not flags; a rule carries exactly one of them.
	/// </summary>
	public enum OltRuleCmd : byte
	{
		IncrementStat = (byte)0x00,
		SetDiscardFlag = (byte)0x01,
		ClearDiscardFlag = (byte)0x02,
		AddVlanTag = (byte)0x03,
		ChangeVlanTag = (byte)0x04,
		DeleteVlanTag = (byte)0x05,
		CopyToHost = (byte)0x06,
		ClearAddDeleteVlan = (byte)0x07,
	}
	
	[System.Flags]
	public enum OnuAutoNegoCaps : ushort
	{
		None = (ushort)0x0000,
		HalfDuplex = (ushort)0x0001,
		FullDuplex = (ushort)0x0002,
		Mbps10 = (ushort)0x0004,
		Mbps100 = (ushort)0x0008,
		Mbps1000 = (ushort)0x0010,
		Mbps10000 = (ushort)0x0020,
		FlowCtrl = (ushort)0x0040,
		AutoMdi = (ushort)0x0080,
	}
	
	public enum OnuForwardMode : byte
	{
		Forward802dot1d = (byte)0x00,
		MacAddrControl = (byte)0x01,
	}
	
	[System.Flags]
	public enum OnuGlobalRulesFlags : byte
	{
		None = (byte)0x00,
		ResumeTraffic = (byte)0x01,
		StopTraffic = (byte)0x02,
		EraseRules = (byte)0x04,
	}
	
	[System.Flags]
	public enum OnuIgmpFwdWays : ushort
	{
		None = (ushort)0x0000,
		L2DestAddr = (ushort)0x0001,
		Vlan = (ushort)0x0002,
		IpDa = (ushort)0x0004,
		IpSa = (ushort)0x0008,
		LogicalLink = (ushort)0x0010,
	}
	
	[System.Flags]
	public enum OnuIgmpPortBitmap : byte
	{
		None = (byte)0x00,
		Port1 = (byte)0x01,
		Port2 = (byte)0x02,
		Port3 = (byte)0x04,
		Port4 = (byte)0x08,
		Port5 = (byte)0x10,
		Port6 = (byte)0x20,
		Port7 = (byte)0x40,
		Port8 = (byte)0x80,
	}
	
	[System.Flags]
	public enum OnuIgmpSnoopingOpt : byte
	{
		None = (byte)0x00,
		DisableDnForwarding = (byte)0x01,
		DisableUpForwarding = (byte)0x02,
	}
	
	public enum OnuIgmpUnknownLeaveForwarding : byte
	{
		Standard = (byte)0x00,
		/// <summary>
		/// Null is an enum member name here and is unrelated to a C# null reference.
		/// </summary>
		Null = (byte)0x01,
		Any = (byte)0x02,
	}
	
	public enum OnuIgmpVlanGroupAction : byte
	{
		Discard = (byte)0x00,
		Ignore = (byte)0x01,
	}
	
	public enum OnuInfoExtensionType : ushort
	{
		/// <summary>Vendor-specific extension.</summary>
		Ixnedex = (ushort)0x0001,
	}
	
	[System.Flags]
	public enum OnuLaserCapabilities : byte
	{
		None = (byte)0x00,
		TxConfigured = (byte)0x01,
		RxConfigured = (byte)0x02,
	}
	
	[System.Flags]
	public enum OnuPerRuleFlags : byte
	{
		None = (byte)0x00,
		Volatile = (byte)0x01,
	}
	
	public enum OnuPortVlanMod : byte
	{
		/// <summary>Allow all VLAN tagged frames to pass with the VID unmodified.</summary>
		PassUnmodified = (byte)0x00,
		/// <summary>Add a tag with VID.</summary>
		AddVlan = (byte)0x01,
		/// <summary>Remove a tag with VID.</summary>
		RemoveVlan = (byte)0x02,
		/// <summary>Replace the VID with VID.</summary>
		ReplaceVlan = (byte)0x03,
		/// <summary>Stack the VID on top of the existing tag.</summary>
		StackVlan = (byte)0x04,
	}
	
	[System.Flags]
	public enum OnuPortVlanOptions : ushort
	{
		None = (ushort)0x0000,
		ForceDefaultVid = (ushort)0x0001,
		ForceDefaultCoS = (ushort)0x0002,
		EnableCosForIP = (ushort)0x0004,
	}
	
	/// <summary>For Upstream: Both tag and un-tag frames.</summary>
	public enum OnuPortVlanPolicy : byte
	{
		/// <summary>Allow Both tag and un-tag frames (for Downstream allow all tag frames).</summary>
		AllowAll = (byte)0x00,
		/// <summary>Only for Upstream (allow specific given vlan).</summary>
		ForwardOnVid = (byte)0x01,
		/// <summary>Discard both tagged and un-tagged frames.</summary>
		DiscardUnknown = (byte)0x02,
		/// <summary>Allow tagged frames with VIDs within a specified range.</summary>
		AllowOnlyMembers = (byte)0x03,
	}
	
	public enum OnuPriType : byte
	{
		Cos = (byte)0x00,
		Tos = (byte)0x01,
		DiffServ = (byte)0x02,
	}
	
	public enum OnuRateUnits : byte
	{
		Kbps = (byte)0x00,
		FramesPerSec = (byte)0x01,
	}
	
	public enum OnuRstpBridgeMode : byte
	{
		Disabled = (byte)0x00,
		PassThrough = (byte)0x01,
		Enabled = (byte)0x02,
	}
	
	/// <summary>Values match 802.1D-Std 8.5.8.1.</summary>
	public enum OnuRstpPortState : byte
	{
		Invalid = (byte)0x00,
		Disabled = (byte)0x01,
		Blocking = (byte)0x02,
		Listening = (byte)0x03,
		Learning = (byte)0x04,
		Forwarding = (byte)0x05,
		Broken = (byte)0x06,
	}
	
	public enum OnuRuleCmd : byte
	{
		/// <summary>Process only; no forwarding.</summary>
		FwdUnaffected = (byte)0x00,
		/// <summary>Set the destination port(s) of the frame.</summary>
		SetDestination = (byte)0x02,
		/// <summary>No Vlan tag.</summary>
		AddVlanTag = (byte)0x03,
		/// <summary>One Vlan tag.</summary>
		DelVlanTag = (byte)0x04,
		/// <summary>One Vlan tag.</summary>
		SetVidAddVlanTag = (byte)0x05,
		/// <summary>Repeat optional.</summary>
		SetCos = (byte)0x06,
		/// <summary>Repeat optional.</summary>
		DelTagAddTag = (byte)0x07,
		/// <summary>One Vlan tag.</summary>
		DelTagAddTagSetVid = (byte)0x08,
		/// <summary>No Vlan tag.</summary>
		ClrAddTag = (byte)0x09,
		/// <summary>No Vlan tag.</summary>
		ClrDelTag = (byte)0x0A,
		/// <summary>One Vlan tag.</summary>
		ClrDelTagAndAddTag = (byte)0x0B,
		/// <summary>No Vlan tag.</summary>
		CopyFieldToCos = (byte)0x0C,
		/// <summary>No Vlan tag.</summary>
		CopyFieldToVid = (byte)0x0D,
		/// <summary>Discard without forwarding.</summary>
		Discard = (byte)0x0E,
		/// <summary>Also allowed are the commands 00...13, which get the forwarding mask from the rule's action bitmask instead of from the Dest field.</summary>
		FwdClrDiscard = (byte)0x10,
		/// <summary>Does not allow Rule(Dest)=0 which would always discard. You can use 12 or 21 EPCS operation.</summary>
		SetDestinationFwd = (byte)0x12,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. No Vlan tag.</summary>
		AddTagFwd = (byte)0x13,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. No Vlan tag.</summary>
		DelTagFwd = (byte)0x14,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. One Vlan tag.</summary>
		SetVidAddTagFwd = (byte)0x15,
		/// <summary>Does not allow Rule(Cos)=0 which would just convert to the 802.1D command actions. Repeat optional.</summary>
		SetCosFwd = (byte)0x16,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. Two Vlan tags.</summary>
		DelTagAddTagReplaceTagFwd = (byte)0x17,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. One Vlan tag.</summary>
		DelTagAddTagSetVidFwd = (byte)0x18,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. No Vlan tag.</summary>
		ClrAddTagFwd = (byte)0x19,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. No Vlan tag.</summary>
		ClrDelTagFwd = (byte)0x1A,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. One Vlan tag.</summary>
		ClrDelTagAndAddTagFwd = (byte)0x1B,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. No Vlan tag.</summary>
		CopyFieldToCosFwd = (byte)0x1C,
		/// <summary>Does not allow Rule(Tag1)=0 which would just convert to the 802.1D command actions. No Vlan tag.</summary>
		CopyFieldToVidFwd = (byte)0x1D,
	}
	
	/// <summary>Higher priority rules win.</summary>
	public enum OnuRulePriority : byte
	{
		/// <summary>Forwarding rule.</summary>
		Pri0 = (byte)0x00,
		/// <summary>Forwarding rule.</summary>
		Pri1 = (byte)0x01,
		/// <summary>Forwarding rule.</summary>
		Pri2 = (byte)0x02,
		/// <summary>Forwarding rule.</summary>
		Pri3 = (byte)0x03,
		/// <summary>To unicast lookup ONU.</summary>
		Pri4 = (byte)0x04,
		/// <summary>
		/// Priorities 5, 7, 8, 10, 11 and 12 carry no stated role.
		/// </summary>
		Pri5 = (byte)0x05,
		/// <summary>VLAN manipulation rule.</summary>
		Pri6 = (byte)0x06,
		Pri7 = (byte)0x07,
		Pri8 = (byte)0x08,
		/// <summary>To multicast lookup ONU.</summary>
		Pri9 = (byte)0x09,
		Pri10 = (byte)0x0A,
		Pri11 = (byte)0x0B,
		Pri12 = (byte)0x0C,
		/// <summary>High priority OAM override.</summary>
		Pri13 = (byte)0x0D,
		/// <summary>802.1D forwarding/MACSec rule.</summary>
		Pri14 = (byte)0x0E,
		/// <summary>VLAN discard/critical EOAM rule.</summary>
		Pri15 = (byte)0x0F,
	}
	
	[System.Flags]
	public enum OnuSchedAlgorithm : byte
	{
		None = (byte)0x00,
		StrictPri = (byte)0x01,
	}
	
	[System.Flags]
	public enum OnuTrafficType : byte
	{
		None = (byte)0x00,
		Broadcast = (byte)0x01,
		Multicast = (byte)0x02,
		ReservedMulticast = (byte)0x04,
		Unicast = (byte)0x08,
		UnknownUnicast = (byte)0x10,
	}
	
	/// <summary>Attribute 2064 in SWITCH GBL. Pass-through action for frames which pass through the LUE but for which no matching forwarding engine rule exists. Uses the same values as e.g. the OLT and ONU rules action field. Listed as discard/forward, but also controls non-VLAN manipulation of non-found-in-table frames.</summary>
	public enum PassThroughAction : byte
	{
		DropHardware = (byte)0x00,
		ForwardHardware = (byte)0x01,
		DropSoftware = (byte)0x02,
		ForwardSoftware = (byte)0x03,
	}
	
	/// <summary>Attribute 2027 in 1GE PORT.CFG. Specifies whether Ethernet ports are running at 1 Gbps or 100Mbps. Only applicable when auto-negotiation is turned off.</summary>
	public enum PortSpeed : byte
	{
		TenMbps = (byte)0x00,
		OneHundredMbps = (byte)0x01,
		OneGbps = (byte)0x02,
		TwoGDownOneGUp = (byte)0x03,
		TenGDownOneGUp = (byte)0x04,
		TenGDownTenGUp = (byte)0x05,
	}
	
	public enum PriCopyPrec : byte
	{
		A = (byte)0x00,
		B = (byte)0x01,
		AoverB = (byte)0x02,
		BoverA = (byte)0x03,
	}
	
	/// <summary>The label on the priority copy parameters</summary>
	public enum PriCopySelect : ushort
	{
		TOS = (ushort)0x1545,
		COS = (ushort)0x1743,
	}
	
	/// <summary>Bytes are not the same on the wire for 2042 so some enums are literally reversed in comparison to others.</summary>
	public enum PriSelect : byte
	{
		COS = (byte)0x00,
		TOS = (byte)0x01,
	}
	
	/// <summary>
	/// Values 0x00 to 0x07 are sequential operator codes, not flags, so they must not be ORed
	/// together.
	/// </summary>
	public enum RuleOp : byte
	{
		/// <summary>Never matches.</summary>
		NeverMatch = (byte)0x00,
		/// <summary>= and optional high threshold.</summary>
		EqualTo = (byte)0x01,
		/// <summary>!= and optional low threshold.</summary>
		NotEqualTo = (byte)0x02,
		/// <summary>&lt;= and optional low threshold.</summary>
		LessThanOrEqualTo = (byte)0x03,
		/// <summary>&gt;= and optional high threshold.</summary>
		GreaterThanOrEqualTo = (byte)0x04,
		/// <summary>Field exists.</summary>
		MatchWhenFieldExists = (byte)0x05,
		/// <summary>Field does not exist.</summary>
		MatchWhenFieldDoesNotExist = (byte)0x06,
		/// <summary>Always matches.</summary>
		AlwaysMatch = (byte)0x07,
	}
	
	/// <summary>
	/// The numbering starts at 0x01, so a default(StatId) of zero has no name.
	/// </summary>
	public enum StatId : byte
	{
		OctetsTransferred = (byte)0x01,
		TotalFramesTransferred = (byte)0x02,
		UnitcastFramesTransferred = (byte)0x03,
		BroadcastFramesTransferred = (byte)0x04,
		MulticastFramesTransferred = (byte)0x05,
		Crc32Errors = (byte)0x06,
		UndersizeFrames = (byte)0x07,
		OversizeFrames = (byte)0x08,
		Collisions = (byte)0x09,
		B64OctetFrames = (byte)0x0A,
		B65to127OctetFrames = (byte)0x0B,
		B128to255OctetFrames = (byte)0x0C,
		B256to511OctetFrames = (byte)0x0D,
		B512to1023OctetFrames = (byte)0x0E,
		B1024to1518OctetFrames = (byte)0x0F,
		B1519PlusOctetFrames = (byte)0x10,
		FramesDroppedQueueOverflow = (byte)0x11,
		OctetsDroppedQueueOverflow = (byte)0x12,
		OctetsDelayed = (byte)0x13,
		OctetsGranted = (byte)0x14,
		OctetsGrantedUnused = (byte)0x15,
		MaxDelay100us = (byte)0x16,
		Crc8Errors = (byte)0x17,
		LineCodeErrors = (byte)0x18,
		PauseFrames = (byte)0x19,
		ErroredFrameSeconds = (byte)0x1A,
		ErroredFramePeriod = (byte)0x1B,
		ErroredFrameSecondsSummary = (byte)0x1C,
		MpcpFrames = (byte)0x1D,
		MpcpDiscoveryWindows = (byte)0x1E,
		MpcpDiscoveryTimeout = (byte)0x1F,
		MpcpRegisterRequests = (byte)0x20,
		MpcpRegisterAcks = (byte)0x21,
		MpcpRegisterReports = (byte)0x22,
		MpcpGates = (byte)0x23,
		MpcpRegisters = (byte)0x24,
	}
	
	/// <summary>
	/// Empty is 0x00, so a default(TaggedLabel) reads as Empty.
	/// </summary>
	public enum TaggedLabel : byte
	{
		Empty = (byte)0x00,
		Onu = (byte)0x01,
		OnuPort = (byte)0x02,
		OnuLink = (byte)0x03,
		OnuPortQueue = (byte)0x04,
		OltPort = (byte)0x05,
		OltQueue = (byte)0x06,
		OltLink = (byte)0x07,
		Olt = (byte)0x08,
		OltApp = (byte)0x09,
		OltPath = (byte)0x0A,
		OltDomain = (byte)0x0B,
		OnuLinkQueue = (byte)0x0C,
		OltDest = (byte)0x0D,
		LueStatID = (byte)0x0E,
	}
	
	/// <summary>For use in legacy command 2001 as 'Lookup Priority' action. Use OnuPriorityMapping.</summary>
	public enum TosCos : byte
	{
		Pri0 = (byte)0x00,
		Pri1 = (byte)0x01,
		Pri2 = (byte)0x02,
		Pri3 = (byte)0x03,
		Pri4 = (byte)0x04,
		Pri5 = (byte)0x05,
		Pri6 = (byte)0x06,
		Pri7 = (byte)0x07,
	}
	
	/// <summary>
	/// The values are 24-bit identifiers held in a uint, so only the low three bytes are
	/// significant; every listed value fits below 0x1000000.
	/// </summary>
	public enum WellKnownOui : uint
	{
		Ixnedex = (uint)0x000DB6,
		Telbezo = (uint)0x111111,
		KT = (uint)0x0AAAAAA,
		Velbenex = (uint)0x00D0CB,
		Lorretor = (uint)0x000CD5,
	}
}

#pragma warning restore 1591
