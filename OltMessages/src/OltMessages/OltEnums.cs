/*
 * Holds only enumerations, with no methods or shared state: MessageIds gives each request,
 * response and unsolicited message a 16-bit number, and the smaller enums give fixed codes for
 * message fields such as multicast label tags, auto-negotiation capabilities, extension sets,
 * classifier field selectors and option bits. Each enum's values sit in its underlying type, so a
 * cast between the enum and that integer type keeps the number unchanged in both directions.
 * Several names share one number, through explicit aliases or repeated literals, so code that
 * turns numbers back into names must allow for either name. Members given no explicit value depend
 * on their declaration order.
 */
namespace OltMessages
{
    /// <summary>
    /// Numeric id of each request, response and unsolicited message; the value is carried as a
    /// 16-bit unsigned number, so every member must fit in 0 to 65535. Values below
    /// AutonomousMessageStart (32768) are request/response ids, values from 32768 up are
    /// unsolicited messages sent by the equipment. The numbering has gaps, so a value inside the
    /// range is not necessarily a defined member.
    /// </summary>
    public enum MessageIds : ushort
    {
        /// <summary>
        /// Every value from 0 to 325 has at least one name. An explicit cast from any ushort to
        /// MessageIds compiles and succeeds, so a number read from a message always converts;
        /// Enum.IsDefined is what separates a named id from a gap.
        /// </summary>
        GetOAMRate = 0,
        SetOAMRate = 1,
        GetLoopbackTimeout = 2,
        SetLoopbackTimeout = 3,
        /// <summary>
        /// GetDiscoveryParametersV0 (4) and GetDiscoveryParameters (364) are separate ids, not
        /// aliases, as with several other V0 members. A handler for one form does not see messages
        /// carrying the other number.
        /// </summary>
        GetDiscoveryParametersV0 = 4,
        SetDiscoveryParametersV0 = 5,
        /// <summary>
        /// ResetOlt (6) is also named MidHostIfResetOlt in the alias block below, so converting 6
        /// to text may return either name.
        /// </summary>
        ResetOlt = 6,
        GetOltInformation = 7,
        EnableOlt = 8,
        DisableOlt = 9,
        RestoreOltDefaults = 10,
        /// <summary>
        /// Both firmware upgrade ids, 11 here and UpgradeOnuFirmware (20), have alias names below,
        /// FirmwareUpgradeStart and FirmwareUpgradeForOnu, with the same values. FirmwareUpdateResp
        /// (333) is a different number.
        /// </summary>
        UpgradeOltFirmware = 11,
        GetAutonomousMessageControl = 12,
        SetAutonomousMessageControl = 13,
        GetFlowControlParameters = 14,
        SetFlowControlParameters = 15,
        /// <summary>
        /// BlockLink (16) and UnblockLink (17) are also reachable as BlockOnu and RestartOnu, so a
        /// received 17 may print as RestartOnu.
        /// </summary>
        BlockLink = 16,
        UnblockLink = 17,
        ForceLinkRediscovery = 18,
        GetOnuInfoV0 = 19,
        UpgradeOnuFirmware = 20,
        GetPort = 21,
        SetPort = 22,
        DisablePort = 23,
        EnablePort = 24,
        EnableLoopback = 25,
        DisableLoopback = 26,
        TransmitEAPFrame = 27,
        /// <summary>
        /// GetLinkCrossconnect is 63, not next to this pair. The aliases AddCrossconnect,
        /// DeleteCrossconnect and GetCrossconnect keep 28, 29 and 63.
        /// </summary>
        AddLinkCrossconnect = 28,
        DeleteLinkCrossconnect = 29,
        /// <summary>
        /// The Depericated members (30 to 34) keep their numbers although GetSLA/SetSLA and related
        /// ids exist at 113 to 117. Removing or renumbering them would shift nothing else, but ids
        /// already on the wire would no longer map to a name.
        /// </summary>
        GetSLADepericated = 30,
        SetSLADepericated = 31,
        EnableSlaDepericated = 32,
        DisableSlaDepericated = 33,
        DeleteSlaDepericated = 34,
        /// <summary>
        /// GetOltBridgingModeV0 (35) and SetOltBridgingModeV0 (36) are separate ids from
        /// GetOltBridgingMode (388) and SetOltBridgingMode (389).
        /// </summary>
        GetOltBridgingModeV0 = 35,
        SetOltBridgingModeV0 = 36,
        AddOltStaticBridgingEntry = 37,
        DeleteOltStaticBridgingEntry = 38,
        GetOltStaticEntries = 39,
        GetOltDynamicEntries = 40,
        ClearOltMACTable = 41,
        GetVLANTagsforLogicalLink = 42,
        SetVLANTag = 43,
        DeleteVLANTag = 44,
        GetOltFilter = 45,
        SetOltFilter = 46,
        DeleteOltFilter = 47,
        GetBridgingMode = 48,
        SetBridgingMode = 49,
        AddOnuStaticEntry = 50,
        DeleteOnuStaticEntry = 51,
        GetOnuStaticEntries = 52,
        GetOnuDynamicEntries = 53,
        ClearOnuMACTable = 54,
        GetOnuFilter = 55,
        SetOnuFilter = 56,
        DeleteOnuFilter = 57,
        GetPortStatistics = 58,
        GetLinkStatistics = 59,
        /// <summary>
        /// GetAlarmSoakTimes and SetAlarmSoakTimes (60/61) have the aliases GetAlarmSoakTime and
        /// SetAlarmSoakTime. GetStatsAlarmSoakTime and SetStatsAlarmSoakTime (649/650) are separate
        /// numbers.
        /// </summary>
        GetAlarmSoakTimes = 60,
        SetAlarmSoakTimes = 61,
        GetAlarmsForEntityV0 = 62,
        GetLinkCrossconnect = 63,
        GetStatisticThreshold = 64,
        SetStatisticThreshold = 65,
        GetKeyExchangeTimer = 66,
        SetKeyExchangeTimer = 67,
        GetListofDiscoveredLinks = 68,
        GetListofBlockedLinks = 69,
        GetRegister = 70,
        SetRegister = 71,
        GetGPIO = 72,
        SetGPIO = 73,
        TransmitVendorOAMPDU = 74,
        GetMDIORegister = 75,
        /// <summary>
        /// Its spelling differs from GetMDIORegister, and the alias SetOnuMDIORegister below refers
        /// to this exact name. Renaming it means changing that alias line too, or the enum will not
        /// compile.
        /// </summary>
        SetMIDIORegister = 76,
        GetUniversalScratchPad = 77,
        SetUniversalScratchPad = 78,
        GetBridgingConfiguration = 79,
        SetBridgingConfiguration = 80,
        GetLogicalLinksforVLANTag = 81,
        LoopbackTestCommand = 82,
        ResetOnu = 83,
        /// <summary>
        /// The alias GetAggregateBwProfile takes this V0 number (84), not GetAggregateBandwidth
        /// (370). SetAggregateBwProfile likewise takes 85, not 371.
        /// </summary>
        GetAggregateBandwidthV0 = 84,
        SetAggregateBandwidthV0 = 85,
        GetOnuConfiguration = 86,
        GetOnuQueueConfiguration = 87,
        SetOnuQueueConfiguration = 88,
        GetPriorityCopyMapping = 89,
        SetPriorityCopyMapping = 90,
        GetOnuGPIOMode = 91,
        SetOnuGPIOMode = 92,
        GetOnuGPIOData = 93,
        SetOnuGPIOData = 94,
        /// <summary>
        /// Legacy_GetClassifRules_v_pre3_7 and Legacy_SetClassifRules_v_pre3_7 alias 95 and 96.
        /// </summary>
        GetOnuClassificationRule = 95,
        SetOnuClassificationRule = 96,
        DeleteOnuClassificationRule = 97,
        GetOnuMDIO = 98,
        SetOnuMDIO = 99,
        GetSLAWeights = 100,
        SetSLAWeights = 101,
        ReadOnuI2CDevice = 102,
        WriteOnuI2CDevice = 103,
        GetSLAPriorityBlockSize = 104,
        SetSLAPriorityBlockSize = 105,
        /// <summary>
        /// The alias GetIGMPParameters below takes 137 (GetIGMPSnoopingParameters), not this 106.
        /// SetIGMPParameters likewise takes 138, not 107.
        /// </summary>
        GetIGMPParametersV0 = 106,
        SetIGMPParametersV0 = 107,
        /// <summary>
        /// TransmitEthernetFrame (108) and TxEthernetFrame (222) are different numbers. The alias
        /// TxFrameToNni carries 222.
        /// </summary>
        TransmitEthernetFrame = 108,
        GetShaperDropDownWeightsV0 = 109,
        SetShaperDropDownWeightsV0 = 110,
        GetDBAPollingRates = 111,
        SetDBAPollingRates = 112,
        /// <summary>
        /// C# names are case-sensitive, so GetSla and SetSla declared below are separate
        /// identifiers with the values 113 and 114. Both compile, but a switch may list only one
        /// name for each value.
        /// </summary>
        GetSLA = 113,
        SetSLA = 114,
        /// <summary>
        /// EnableSLA (115) and DisableSLA (116) are also named AddQueue and SetQueueDisabled in the
        /// alias block.
        /// </summary>
        EnableSLA = 115,
        DisableSLA = 116,
        DeleteSLA = 117,
        GetListofAllKnownLinks = 118,
        ClearAllLinkProvisioning = 119,
        GetMulticastSla = 120,
        SetMulticastSla = 121,
        DeleteMulticastSla = 122,
        GetMulticastSLAWeights = 123,
        SetMulticastSLAWeights = 124,
        GetPriorityVLAN = 125,
        SetPriorityVLAN = 126,
        DeletePriorityVLAN = 127,
        GetPortAutoNegotiationCapabilities = 128,
        SetPortAutoNegotiationCapabilities = 129,
        GetOltVlanEthertype = 130,
        SetOltVlanEthertype = 131,
        /// <summary>
        /// GetDBADropdownWeightsV0 (132) differs from GetDBADropdownWeights (352). The alias
        /// GetSchedulerMinBwParms takes 352, not 132.
        /// </summary>
        GetDBADropdownWeightsV0 = 132,
        SetDBADropdownWeightsV0 = 133,
        ResetOLTStatisticCounters = 134,
        ResetONUStatisticCounters = 135,
        RestoreONUDefaults = 136,
        GetIGMPSnoopingParameters = 137,
        SetIGMPSnoopingParameters = 138,
        GetLinkEncryptionMode = 139,
        SetLinkEncryptionMode = 140,
        GetONUPortRateControl = 141,
        SetONUPortRateControl = 142,
        GetONUPHYAddressableMDIO = 143,
        SetONUPHYAddressableMDIO = 144,
        GetQueueStatistics = 145,
        EnableONUUserTraffic = 146,
        DisableONUUserTraffic = 147,
        /// <summary>
        /// The non-obsolete GetOnuIgmpGroups, AddOnuIgmpGroups and DeleteOnuIgmpGroups are 446, 444
        /// and 445. GetIgmpGroupsV0 and GetIgmpGroups are 218 and 342. Each of these numbers is a
        /// separate id.
        /// </summary>
        ObsoleteGetOnuIgmpGroups = 148,
        ObsoleteAddOnuIgmpGroups = 149,
        ObsoleteDeleteOnuIgmpGroups = 150,
        GetONUDownstreamBroadcastQueue = 151,
        SetONUDownstreamBroadcastQueue = 152,
        GetLinkOamRateControl = 153,
        SetLinkOamRateControl = 154,
        GetOnuLueFieldSelectors = 155,
        SetOnuLueFieldSelectors = 156,
        GetVlanStuffingOptionV0 = 157,
        SetVlanStuffingOptionV0 = 158,
        GetDhcpOption82Data = 159,
        SetDhcpOption82Data = 160,
        GetOltSwitchingMode = 161,
        SetOltSwitchingMode = 162,
        GetOnuVlanEthertype = 163,
        SetOnuVlanEthertype = 164,
        GetMpcpStatistics = 165,
        GetLayer3SwitchingParameters = 166,
        SetLayer3SwitchingParameters = 167,
        GetOltLoadInformation = 168,
        GetOnuLoadInformation = 169,
        GetDbaPollingRateHighResolutionV0 = 170,
        /// <summary>
        /// The same V0/current split holds here: 170/171 against GetDbaPollingRateHighResolution
        /// and SetDbaPollingRateHighResolution at 354/355.
        /// </summary>
        SetDbaPollingRateHighResolutionV0 = 171,
        SetLayer3DhcpStaticIP = 172,
        DeleteLayer3DhcpStaticIP = 173,
        GetLayer3DhcpDynamicEntries = 174,
        DeleteLayer3DhcpDynamicEntries = 175,
        GetLayer3DhcpStaticEntries = 176,
        DeleteLayer3DhcpStaticEntries = 177,
        GetAllLayer3DhcpEntries = 178,
        SetAllLayer3DhcpEntries = 179,
        GetAdvancedSlaWeights = 180,
        SetAdvancedSlaWeights = 181,
        GetOnuRulesAdvanced = 182,
        SetOnuRulesAdvanced = 183,
        DeleteOnuRulesAdvanced = 184,
        GetOltIgmpVlanProvisioningV0 = 185,
        SetOltIgmpVlanProvisioningV0 = 186,
        GetIgmpVlanChannelBandwidthV0 = 187,
        SetIgmpVlanChannelBandwidthV0 = 188,
        /// <summary>
        /// The current forms live in the block of chosen numbers: 189 to 193 correspond to 637 to
        /// 641, 213 to 216 to 642 to 645, and 221 to 646. For example, GetIgmpFrameCopyModeV0 is
        /// 213 and GetIgmpFrameCopyMode is 642.
        /// </summary>
        GetIgmpStatisticsV0 = 189,
        GetIgmpCacStatusV0 = 190,
        GetIgmpGroupStatusForVlanV0 = 191,
        GetIgmpGroupStatusForGroupListV0 = 192,
        GetIgmpFifoStatisticsV0 = 193,
        GetOnuRstpControl = 194,
        SetOnuRstpControl = 195,
        GetOnuRstpStatus = 196,
        GetOnuTrafficEnqMap = 197,
        SetOnuTrafficEnqMap = 198,
        GetOnuCosTranslation = 199,
        SetOnuCosTranslation = 200,
        GetOnuEgressShaping = 201,
        SetOnuEgressShaping = 202,
        GetOnuIngressPolicing = 203,
        SetOnuIngressPolicing = 204,
        GetOnuPortVlan = 205,
        SetOnuPortVlan = 206,
        SetOltClockTransportConfiguration = 207,
        SetOnuClockTransportConfiguration = 208,
        SendOltClockTransportTodString = 209,
        SetOnuPpsTransportProv = 210,
        GetOnuIgmpProvisioning = 211,
        SetOnuIgmpProvisioning = 212,
        GetIgmpFrameCopyModeV0 = 213,
        SetIgmpFrameCopyModeV0 = 214,
        GetIgmpFrameCopyStatsV0 = 215,
        GetIgmpFrameCopyStatsClearOnReadV0 = 216,
        /// <summary>
        /// This V2 id (217) is separate from both GetIgmpGroupStatusForVlanV0 (191) and
        /// GetIgmpGroupStatusPerVlan (639).
        /// </summary>
        GetIgmpGroupStatusPerVlanV2 = 217,
        GetIgmpGroupsV0 = 218,
        AddIgmpGroupsV0 = 219,
        DeleteIgmpGroupsV0 = 220,
        GetIgmpFifoAllocationsV0 = 221,
        TxEthernetFrame = 222,
        TestMultiResponse = 223,
        GetMpcpRegistrationGateModeV0 = 224,
        SetMpcpRegistrationGateModeV0 = 225,
        TelbezoGetDba = 226,
        TelbezoSetDba = 227,
        /// <summary>
        /// GetNumLinksV0 and SetNumLinksV0 (228/229) differ from GetNumLinks and SetNumLinks
        /// (368/369). The aliases GetNumberOfLinks and SetNumberOfLinks take 368 and 369.
        /// </summary>
        GetNumLinksV0 = 228,
        SetNumLinksV0 = 229,
        TelbezoGetKeyExchangeTimer = 230,
        TelbezoSetKeyExchangeTimer = 231,
        TelbezoGetOnuCapabilities = 232,
        TelbezoGetOnuFirmwareVersion = 233,
        TelbezoGetOnuChipInfo = 234,
        TelbezoGetOnuSerial = 235,
        TelbezoGetConfig = 236,
        TelbezoSetConfig = 237,
        GetOnuArpReplication = 238,
        SetOnuArpReplication = 239,
        GetOltRstpPassThrough = 240,
        SetOltRstpPassThrough = 241,
        GetOltLacpPassThrough = 242,
        SetOltLacpPassThrough = 243,
        GetOnuLacpPassThrough = 244,
        SetOnuLacpPassThrough = 245,
        GetFiberLoopLength = 246,
        SetFiberLoopLength = 247,
        GetOltLacpPassThroughStats = 248,
        GetOltRstpPassThroughStats = 249,
        GetOltRuleAdvanced = 250,
        SetOltRuleAdvanced = 251,
        DeleteOltRuleAdvanced = 252,
        GetUserStats = 253,
        GetPppoeProv = 254,
        /// <summary>
        /// 255 is the last id that fits in one byte. From GetPppoeEntries (256 = 0x0100) onward, an
        /// id needs both bytes of the ushort.
        /// </summary>
        SetPppoeProv = 255,
        GetPppoeEntries = 256,
        DelPppoeEntries = 257,
        GetPppoePlusEntry = 258,
        SetPppoePlusEntry = 259,
        GetMulticastLinkConfiguration = 260,
        SetMultiCastLinkConfiguration = 261,
        DeleteMulticastLinkConfiguration = 262,
        GetListofMulticastLinks = 263,
        GetHostOamDebug = 264,
        SetHostOamDebug = 265,
        /// <summary>
        /// The current GetMpcpDeregistrationTimeout and SetMpcpDeregistrationTimeout are 366/367,
        /// and the HxCmd aliases below carry those numbers, not 266/267.
        /// </summary>
        GetOltMpcpDeregistrationTimeoutV0 = 266,
        SetOltMpcpDeregistrationTimeoutV0 = 267,
        /// <summary>
        /// HxTelbezoCmdGetFlowControl and HxTelbezoCmdSetFlowControl alias 268 and 269, although
        /// their names speak of flow control.
        /// </summary>
        TelbezoGetDownstreamRateLimiting = 268,
        TelbezoSetDownstreamRateLimiting = 269,
        TelbezoGetPolicing = 270,
        TelbezoSetPolicing = 271,
        TelbezoGetVlan = 272,
        TelbezoSetVlan = 273,
        TelbezoGetPort = 274,
        GetOltEnabled = 275,
        TelbezoGetMulticastVlans = 276,
        TelbezoAddMulticastVlan = 277,
        TelbezoDeleteMulticastVlan = 278,
        TelbezoGetMulticastGroups = 279,
        TelbezoAddMulticastGroups = 280,
        TelbezoDeleteMulticastGroups = 281,
        TelbezoGetGroupNumMax = 282,
        TelbezoSetGroupNumMax = 283,
        TelbezoGetClassification = 284,
        TelbezoAddClassificaiton = 285,
        GetOltGpioPurpose = 286,
        SetOltGpioPurpose = 287,
        GetOltGpioState = 288,
        SetOltGpioState = 289,
        /// <summary>
        /// GetOnuFec, SetOnuFec and GetOnuFecAbility (290 to 292) are also named HxCmdGetOnuFec,
        /// HxCmdSetOnuFec and HxCmdGetOnuFecAbility.
        /// </summary>
        GetOnuFec = 290,
        SetOnuFec = 291,
        GetOnuFecAbility = 292,
        GetAllowedOnuList = 293,
        ClearAllowedOnuList = 294,
        AddToAllowedOnuList = 295,
        RemoveFromAllowedOnuList = 296,
        /// <summary>
        /// TelbezoResetOnu (297) is aliased by HxTelbezoCmdSendTelbezoResetToBeDeleted. It is a
        /// different number from ResetOnu (83).
        /// </summary>
        TelbezoResetOnu = 297,
        TelbezoRestoreHost = 298,
        TelbezoSetEthPort = 299,
        TelbezoGetOnuFastLeaveAbility = 300,
        GetOltNvsEnabled = 301,
        SetOltNvsEnabled = 302,
        GetOnuNvsScratchpad = 303,
        SetOnuNvsScratchpad = 304,
        TelbezoGetEthPortStatus = 305,
        TelbezoGetPortMulticastStripping = 306,
        TelbezoSetPortMulticastStripping = 307,
        TelbezoClearMulticastGroups = 308,
        TelbezoClearMulticastVlans = 309,
        TelbezoClearClassificaiton = 310,
        TelbezoDeleteClassificaiton = 311,

        /// <summary>
        /// From here the numbering is no longer contiguous; unused numbers such as 326 to 329 are
        /// simply absent, and a value in such a gap converts to a plain number rather than to a
        /// name.
        /// </summary>
        StatsReport = 312,
        GetOnuBridgingConfiguration = 313,
        SetOnuBridgingConfiguration = 314,
        /// <summary>
        /// Alias of GetOnuBridgingConfiguration (313): both names map to the same number, so
        /// Enum.ToString, switch labels and parsing cannot tell them apart. A switch may list only
        /// one of the two names, or it will not compile.
        /// </summary>
        GetOnuBridgingConfig = 313,
        /// <summary>
        /// Alias of SetOnuBridgingConfiguration (314); the same duplicate-value rule applies.
        /// </summary>
        SetOnuBridgingConfig = 314,
        AddDhcpEntries = 315,
        StatsAlarmSet = 316,
        StatsAlarmSuppression = 317,
        ClearAllStaticEntriesForLink = 318,
        ClearAllDynamicEntiresForLink = 319,
        TelbezoGetMulticastMode = 320,
        TelbezoSetMulticastMode = 321,
        TelbezoClearMulticastGroupsNi = 322,
        TelbezoGetMulticastGroupsNi = 323,
        TelbezoAddMulticastGroupsNi = 324,
        TelbezoDeleteMulticastGroupsNi = 325,

        /// <summary>
        /// 326 to 328, 332 and 333 are assigned in the block of chosen numbers further down. 329
        /// has no name anywhere in this enum.
        /// </summary>
        GetOltFecLinkMode = 330,
        SetOltFecLinkMode = 331,

        GetIpmcGlobalProvisioning = 334,
        SetIpmcGlobalProvisioning = 335,

        GetIpmcDomainProxyProvisioning = 336,
        SetIpmcDomainProxyProvisioning = 337,
        DeleteIpmcDomainProxyProvisioning = 338,

        GetIpmcPerGroupInfo = 339,
        SetIpmcPerGroupInfo = 340,
        DeleteIpmcPerGroupInfo = 341,

        GetIgmpGroups = 342,
        AddIgmpGroups = 343,
        DeleteIgmpGroups = 344,

        GetIpmcDomainAllGroups = 345,

        GetIpmcDomainBandwidthInUse = 346,
        GetIpmcBandwidthInUse = 347,

        GetIpmcHostCopy = 348,
        SetIpmcHostCopy = 349,

        GetShaperDropDownWeights = 350,
        SetShaperDropDownWeights = 351,

        GetDBADropdownWeights = 352,
        SetDBADropdownWeights = 353,

        GetDbaPollingRateHighResolution = 354,
        SetDbaPollingRateHighResolution = 355,

        GetVlanStuffingOption = 356,
        SetVlanStuffingOption = 357,

        GetEponLoopTiming = 358,
        SetEponLoopTiming = 359,

        OltHeartbeat = 360,

        GetOltEponStrobeParameters = 361,
        SetOltEponStrobeParameters = 362,

        /// <summary>
        /// GetOnuInfo (363) is separate from GetOnuInfoV0 (19).
        /// </summary>
        GetOnuInfo = 363,

        GetDiscoveryParameters = 364,
        SetDiscoveryParameters = 365,

        GetMpcpDeregistrationTimeout = 366,
        SetMpcpDeregistrationTimeout = 367,

        GetNumLinks = 368,
        SetNumLinks = 369,

        GetAggregateBandwidth = 370,
        SetAggregateBandwidth = 371,

        GetAlarmsForEntity = 372,
        GetStatisticsAlarmsInfo = 373,
        SetStatisticsAlarmsInfo = 374,

        GetPath = 375,
        SetPath = 376,
        GetAllPaths = 377,
        DeletePaths = 378,

        GetDomain = 379,
        SetDomain = 380,
        GetAllDomains = 381,
        DeleteDomains = 382,

        GetQueueSla = 383,
        SetQueueSla = 384,

        EnableLink = 385,
        DisableLink = 386,

        DeleteQueueSla = 387,

        GetOltBridgingMode = 388,
        SetOltBridgingMode = 389,

        GetMpcpRegistrationGateMode = 390,
        SetMpcpRegistrationGateMode = 391,

        GetDefaultEncryptionMode = 392,
        SetDefaultEncryptionMode = 393,

        SetLinkDefaultEncryption = 394,

        GetLinkState = 395,

        GetLinkSla = 396,
        SetLinkSla = 397,
        DeleteLinkSla = 398,

        GetOltPortOrLinkRules = 399,
        SetOltPortOrLinkRules = 400,
        DeleteOltPortOrLinkRules = 401,

        GetOltDomainRules = 402,
        SetOltDomainRules = 403,
        DeleteOltDomainRules = 404,

        GetDestination = 405,
        SetDestination = 406,
        GetAllDestinations = 407,
        DeleteDestinations = 408,

        GetDestinationLearningControl = 409,
        SetDestinationLearningControl = 410,

        GetDbaAggregateBandwidth = 411,
        SetDbaAggregateBandwidth = 412,

        GetWdmMode = 413,
        SetWdmMode = 414,

        GetReportMode = 415,
        SetReportMode = 416,

        /// <summary>
        /// 417 to 423 are assigned in the chosen block below. 424, 427 and 428 have no name.
        /// </summary>
        TelbezoGetOnuFastLeaveState = 425,
        TelbezoSetOnuFastLeaveControl = 426,

        /// <summary>
        /// 434 and 437 to 443 have no name, and 429 to 433 are declared just after the out-of-order
        /// 444 to 446.
        /// </summary>
        GetOamExtSetSupport = 435,
        SetOamExtSetSupport = 436,

        /// <summary>
        /// These members are listed out of numeric order: 444 to 446 sit ahead of 429 to 433.
        /// Declaration order has no effect on their values, so any code that walks the enum gets
        /// them sorted by value, not in the order written here.
        /// </summary>
        AddOnuIgmpGroups = 444,
        DeleteOnuIgmpGroups = 445,
        GetOnuIgmpGroups = 446,

        GetOnuMulticastDomain = 429,
        SetOnuMulticastDomain = 430,
        DeleteOnuMulticastDomain = 431,

        GetOnuIpmcGlobalSnoopingParameters = 432,
        SetOnuIpmcGlobalSnoopingParameters = 433,

        /// <summary>
        /// 447 to 450 and 455 have no name.
        /// </summary>
        GetOpticalMonitoringConfiguration = 451,
        SetOpticalMonitoringConfiguration = 452,
        GetOpticalMonitoringControl = 453,
        SetOpticalMonitoringControl = 454,

        GetOltIpmcPerGroupRangeInfo = 456,
        AddOltIpmcPerGroupRangeInfo = 457,
        DeleteOltIpmcPerGroupRangeInfo = 458,

        /// <summary>
        /// 459 to 466 have no name.
        /// </summary>
        DestAddStaticEntry = 467,
        DestDeleteStaticEntry = 468,
        DestGetStaticEntries = 469,
        DestGetDynamicEntries = 470,
        DestClearAllStaticEntries = 471,
        DestClearAllDynamicEntries = 472,

        /// <summary>
        /// 473 has no name. GetFecMode (474) is separate from GetOnuFec (290), GetOltFecLinkMode
        /// (330) and GetFecConfig (578).
        /// </summary>
        GetFecMode = 474,
        SetFecMode = 475,

        GetFecAbility = 476,

        GetFecAudit = 477,

        GetDhcpV6Parameters = 478,
        SetDhcpV6Parameters = 479,
        GetRelayAgentV6Parameters = 480,
        SetRelayAgentV6Parameters = 481,
        ClearRelayAgentV6Parameters = 482,
        GetIpv6DynamicBindings = 483,
        DeleteIpv6DynamicBindings = 484,
        GetIpv6StaticBindings = 485,
        DeleteIpv6StaticBindings = 486,
        GetAllIpv6Bindings = 487,
        AddIpv6Bindings = 488,
        GetBindingByIpv6Address = 489,
        GetFloatingIpv6ServiceBinding = 490,
        SetFloatingIpv6ServiceBinding = 491,

        /// <summary>
        /// 492 has no name.
        /// </summary>
        DeleteDestinationLearningControl = 493,

        GetOnuIpmcGroups = 494,
        AddOnuIpmcGroups = 495,
        DeleteOnuIpmcGroups = 496,

        GetDomainSelectors = 497,
        AddDomainSelectors = 498,
        DeleteDomainSelectors = 499,

        GetIpv4DhcpParameters = 500,
        SetIpv4DhcpParameters = 501,

        GetIpv4DhcpOption82Data = 502,
        SetIpv4DhcpOption82Data = 503,

        GetIpv4DynamicBindings = 504,
        DeleteIpv4DynamicBindings = 505,
        GetIpv4StaticBindings = 506,
        DeleteIpv4StaticBindings = 507,
        GetAllIpv4Bindings = 508,
        AddIpv4Bindings = 509,

        GetDestPppoeParameters = 510,
        SetDestPppoeParameters = 511,
        GetDestPppoeEntries = 512,
        DeleteDestPppoeEntries = 513,
        GetDestPppoePlusEntry = 514,
        SetDestPppoePlusEntry = 515,

        GetOltDestinationRules = 516,
        AddOltDestinationRules = 517,
        DeleteOltDestinationRules = 518,

        GetIpv4PortParameters = 519,
        SetIpv4PortParameters = 520,
        GetOnuIpmcRateLimit = 521,
        SetOnuIpmcRateLimit = 522,

        /// <summary>
        /// 523 to 527 have no name.
        /// </summary>
        GetOpticalMonitoringLaserInfo = 528,

        DeleteDestDynamicEntries = 529,

        GetDestInfoForMac = 530,

        /// <summary>
        /// GetAutonomousMessageGeneration (531) is separate from GetAutonomousMessageControl (12),
        /// whose alias is GetAutonomousReporting.
        /// </summary>
        GetAutonomousMessageGeneration = 531,
        SetAutonomousMessageGeneration = 532,

        /// <summary>
        /// 533 to 535 have no name.
        /// </summary>
        GetOnuIgmpLeaveForwarding = 536,
        SetOnuIgmpLeaveForwarding = 537,

        GetOltOamExtensionSetPrecedence = 538,
        SetOltOamExtensionSetPrecedence = 539,

        GetLinkLearningLimit = 540,
        SetLinkLearningLimit = 541,
        DeleteLinkLearningLimit = 542,

        GetEponSyncTime = 543,
        SetEponSyncTime = 544,
        ClearEponSyncTime = 545,

        GetEponRangeAlarmInfo = 546,
        SetEponRangeAlarmInfo = 547,

        GetDomainV2 = 548,
        SetDomainV2 = 549,

        /// <summary>
        /// The alias GetONUHoldover differs only in letter case and carries 550.
        /// CmdGetHoldoverConfig (626) is a separate id.
        /// </summary>
        GetOnuHoldover = 550,
        SetOnuHoldover = 551,

        ProtectionSwitchOltEpon = 552,

        TftpUpgradePacket = 553,
        GetTftpSessionParameters = 554,
        SetTftpSessionParameters = 555,
        GetTftpSessionStatus = 556,
        AbortTftpSession = 557,

        ShutdownOnuLaser = 558,

        /// <summary>
        /// 559 has no name.
        /// </summary>
        AddDestPppoeEntries = 560,

        GetStaticLinkRegistration = 561,
        SetStaticLinkRegistration = 562,
        DeleteStaticLinkRegistration = 563,

        /// <summary>
        /// 565 and 568 have no name.
        /// </summary>
        DestAddDynamicEntries = 564,

        GetDomainRuleBlockUsage = 566,
        GetDestinationRuleBlockUsage = 567,
        /// <summary>
        /// Same value (567) as GetDestinationRuleBlockUsage, so a message received with id 567
        /// cannot be told apart by name. Converting 567 back to text returns one of the two names,
        /// and which one is not guaranteed.
        /// </summary>
        GetOltPortRuleBlockUsage = 567,

        TelbezoOnuAuthenticationRequest = 569,
        TelbezoGetOnuAuthenticationResult = 570,

        OltGetSwitchingOptions = 571,
        OltSetSwitchingOptions = 572,

        /// <summary>
        /// 573 to 577 have no name.
        /// </summary>
        GetFecConfig = 578,
        SetFecConfig = 579,

        /// <summary>
        /// ResetPort (580) is separate from the unsolicited AutomaticPortReset (32808).
        /// </summary>
        ResetPort = 580,

        GetAutoPortResetControl = 581,
        SetAutoPortResetControl = 582,

        GetDestSpoofedEntries = 583,

        /// <summary>
        /// TelbezoGetOnuCapabilities21 (584) is separate from TelbezoGetOnuCapabilities (232).
        /// </summary>
        TelbezoGetOnuCapabilities21 = 584,

        GetTelbezoOpticalTransceiverDiagnosis = 585,

        GetTelbezoSla = 586,
        SetTelbezoSla = 587,

        GetTelbezoAlarmAdminState = 588,
        SetTelbezoAlarmAdminState = 589,

        GetTelbezoAlarmThreshold = 590,
        SetTelbezoAlarmThreshold = 591,

        GetTelbezoLlidQueueConfig = 592,
        SetTelbezoLlidQueueConfig = 593,

        GetTelbezoMxuGlobalParameters = 594,
        SetTelbezoMxuGlobalParameters = 595,

        GetTelbezoMxuSnmpParameters = 596,
        SetTelbezoMxuSnmpParameters = 597,

        GetTelbezoUniLoopDetection = 598,
        SetTelbezoUniLoopDetection = 599,

        GetTelbezoActivePonIf = 600,
        SetTelbezoActivePonIf = 601,

        /// <summary>
        /// 602 has no name.
        /// </summary>
        SetTelbezoMultiLlid = 603,

        TelbezoResetCard = 604,
        ActivateImageRequest = 605,
        CommitImageRequest = 606,

        GetTelbezoIadInfo = 607,

        GetTelbezoIadGlobalParameters = 608,
        SetTelbezoIadGlobalParameters = 609,

        GetTelbezoH248Parameters = 610,
        SetTelbezoH248Parameters = 611,

        GetTelbezoH248UserTipInfo = 612,
        SetTelbezoH248UserTipInfo = 613,

        SetTelbezoH248RtpTidConfig = 614,
        GetTelbezoH248RtpTidInfo = 615,

        GetTelbezoSipParameters = 616,
        SetTelbezoSipParameters = 617,

        GetTelbezoSipUserParameters = 618,
        SetTelbezoSipUserParameters = 619,

        GetTelbezoModemParameters = 620,
        SetTelbezoModemParameters = 621,

        GetTelbezoH248IadOperationStatus = 622,

        GetTelbezoPotsStatus = 623,

        SetTelbezoIadOperation = 624,
        SetTelbezoSipDigitMap = 625,

        CmdGetHoldoverConfig = 626,
        CmdSetHoldoverConfig = 627,

        /// <summary>
        /// This makes a third pair of discovery parameter ids, beside 4/5 and 364/365.
        /// </summary>
        GetDiscovParamV2 = 628,
        SetDiscovParamV2 = 629,

        GetTdmConfig = 630,
        SetTdmConfig = 631,

        GetOltOpticalPowerSave = 632,
        SetOltOpticalPowerSave = 633,
        GetOnuOpticalPowerSave = 634,
        SetOnuOpticalPowerSave = 635,
        DeleteOnuOpticalPowerSave = 636,

        /// <summary>
        /// 637 to 650 are assigned in the chosen block below, and 651 to 663 have no name.
        /// SetOltGlobalLinkOptions (665) is the highest request/response id.
        /// </summary>
        GetOltGlobalLinkOptions = 664,
        SetOltGlobalLinkOptions = 665,


        //-----------------------------//
        // Names the messages use for ids declared above under another name.
        //-----------------------------//
        MidHostIfResetOlt = ResetOlt,
        FirmwareUpgradeStart = UpgradeOltFirmware,
        FirmwareUpgradeForOnu = UpgradeOnuFirmware,
        GetAutonomousReporting = GetAutonomousMessageControl,
        SetAutonomousReporting = SetAutonomousMessageControl,
        BlockOnu = BlockLink,
        RestartOnu = UnblockLink,
        RequestOltNegotiation = ForceLinkRediscovery,
        AddCrossconnect = AddLinkCrossconnect,
        DeleteCrossconnect = DeleteLinkCrossconnect,
        GetCrossconnect = GetLinkCrossconnect,
        AddOLTStaticEntry = AddOltStaticBridgingEntry,
        DeleteOLTStaticEntry = DeleteOltStaticBridgingEntry,
        GetOltLinkFilters = GetOltFilter,
        SetOltLinkFilters = SetOltFilter,
        DeleteOltLinkFilters = DeleteOltFilter,
        GetOnuLinkFilters = GetOnuFilter,
        SetOnuLinkFilters = SetOnuFilter,
        DeleteOnuLinkFilters = DeleteOnuFilter,
        GetAlarmSoakTime = GetAlarmSoakTimes,
        SetAlarmSoakTime = SetAlarmSoakTimes,
        /// <summary>
        /// GetOnuMDIORegister is 75 and SetOnuMDIORegister is 76. GetOnuMDIO/SetOnuMDIO (98/99) and
        /// GetONUPHYAddressableMDIO (143) are different numbers.
        /// </summary>
        GetOnuMDIORegister = GetMDIORegister,
        SetOnuMDIORegister = SetMIDIORegister,
        /// <summary>
        /// The parallel names get unrelated numbers: ResetOnuDefaults is 136 and ResetOltDefaults
        /// is 10.
        /// </summary>
        ResetOnuDefaults = RestoreONUDefaults,
        ResetOltDefaults = RestoreOltDefaults,
        GetAggregateBwProfile = GetAggregateBandwidthV0,
        SetAggregateBwProfile = SetAggregateBandwidthV0,
        GetPriorityCopyConfiguration = GetPriorityCopyMapping,
        SetPriorityCopyConfiguration = SetPriorityCopyMapping,
        Legacy_GetClassifRules_v_pre3_7 = GetOnuClassificationRule,
        Legacy_SetClassifRules_v_pre3_7 = SetOnuClassificationRule,
        /// <summary>
        /// GetONUI2CDevice and SetONUI2CDevice take 102 and 103, the Read and Write ids.
        /// </summary>
        GetONUI2CDevice = ReadOnuI2CDevice,
        SetONUI2CDevice = WriteOnuI2CDevice,
        GetIGMPParameters = GetIGMPSnoopingParameters,
        SetIGMPParameters = SetIGMPSnoopingParameters,
        GetSla = GetSLA,
        SetSla = SetSLA,
        AddQueue = EnableSLA,
        SetQueueDisabled = DisableSLA,
        DeleteSla = DeleteSLA,
        /// <summary>
        /// Takes the current 352, not the V0 132; SetSchedulerMinBwParms takes 353.
        /// </summary>
        GetSchedulerMinBwParms = GetDBADropdownWeights,
        SetSchedulerMinBwParms = SetDBADropdownWeights,
        GetONUPortCapabilities = GetPortAutoNegotiationCapabilities,
        SetONUPortCapabilities = SetPortAutoNegotiationCapabilities,
        GetVlanEthertype = GetOltVlanEthertype,
        SetVlanEthertype = SetOltVlanEthertype,
        ResetOLTStatistics = ResetOLTStatisticCounters,
        ResetONUStatistics = ResetONUStatisticCounters,
        GetONUIGMPSetup = GetOnuIgmpProvisioning,
        SetONUIGMPSetup = SetOnuIgmpProvisioning,
        /// <summary>
        /// These take 446, 444 and 445, the values of the out-of-order members, not the Obsolete
        /// ids 148 to 150.
        /// </summary>
        GetONUIGMPGroup = GetOnuIgmpGroups,
        AddONUIGMPGroup = AddOnuIgmpGroups,
        DeleteONUIGMPGroup = DeleteOnuIgmpGroups,
        GetDownstreamBroadcastQueues = GetONUDownstreamBroadcastQueue,
        SetDownstreamBroadcastQueues = SetONUDownstreamBroadcastQueue,
        /// <summary>
        /// GetOamRateMaximum is 153 (GetLinkOamRateControl), not GetOAMRate (0).
        /// </summary>
        GetOamRateMaximum = GetLinkOamRateControl,
        SetOamRateMaximum = SetLinkOamRateControl,
        EnableONUTraffic = EnableONUUserTraffic,
        DisableONUTraffic = DisableONUUserTraffic,
        ClearAllProvisioningForLink = ClearAllLinkProvisioning,
        GetNumberOfLinks = GetNumLinks,
        SetNumberOfLinks = SetNumLinks,
        GetONUHoldover = GetOnuHoldover,
        /// <summary>
        /// The Filter names take 250 to 252 (the RuleAdvanced ids), not GetOltFilter (45) and its
        /// neighbours.
        /// </summary>
        GetOltFilterAdvanced = GetOltRuleAdvanced,
        SetOltFilterAdvanced = SetOltRuleAdvanced,
        DelOltFilterAdvanced = DeleteOltRuleAdvanced,
        HxCmdGetOnuFec = GetOnuFec,
        HxCmdSetOnuFec = SetOnuFec,
        HxCmdGetOnuFecAbility = GetOnuFecAbility,
        /// <summary>
        /// Both take the current numbers, 366 and 367.
        /// </summary>
        HxCmdGetMpcpDeregistrationTimeout = GetMpcpDeregistrationTimeout,
        HxCmdSetMpcpDeregistrationTimeout = SetMpcpDeregistrationTimeout,
        HxTelbezoCmdGetVlan = TelbezoGetVlan,
        HxTelbezoCmdSetVlan = TelbezoSetVlan,
        HxTelbezoCmdGetKeyExchangeTimer = TelbezoGetKeyExchangeTimer,
        HxTelbezoCmdSetKeyExchangeTimer = TelbezoSetKeyExchangeTimer,
        HxTelbezoCmdGetFlowControl = TelbezoGetDownstreamRateLimiting,
        HxTelbezoCmdSetFlowControl = TelbezoSetDownstreamRateLimiting,
        HxTelbezoCmdSendTelbezoResetToBeDeleted = TelbezoResetOnu,
        /// <summary>
        /// TxFrameToNni is 222, the same as TxEthernetFrame.
        /// </summary>
        TxFrameToNni = TxEthernetFrame,

        //-----------------------------//
        // Ids whose numbers are chosen here. Reserved ones (MessageIdHelper) take the gaps of the
        // numbering; the current forms of the IGMP messages whose V0 forms are above follow 636.
        //-----------------------------//
        GetStatisticSnapshot = 326,
        MACDownloadEntries = 327,
        OltRegister = 328,
        OltSetRegister = 332,
        FirmwareUpdateResp = 333,
        TargetedHostSetStatsSnapShot = 417,
        GetSimpleDBA = 418,
        SetSimpleDBA = 419,
        ProvagateSimpleDBA = 420,
        GetLayer3OLTDHCPParameters = 421,
        SetLayer3OLTDHCPParameters = 422,
        Layer3GetDhcpOption82Data = 423,
        /// <summary>
        /// This is the first of the current IGMP ids, 637 to 648. It pairs with GetIgmpStatisticsV0
        /// (189); see the V0 members for the full mapping.
        /// </summary>
        GetIgmpStatistics = 637,
        GetIgmpCacStatus = 638,
        GetIgmpGroupStatusPerVlan = 639,
        GetIgmpGroupStatusPerGroup = 640,
        GetIgmpFifoStatistics = 641,
        GetIgmpFrameCopyMode = 642,
        SetIgmpFrameCopyMode = 643,
        GetIgmpFrameCopyStats = 644,
        GetIgmpFrameCopyStatsClearOnRead = 645,
        GetIgmpFifoAllocations = 646,
        GetIgmpVlanProvisioning = 647,
        SetIgmpVlanProvisioning = 648,
        /// <summary>
        /// These ids, 649/650, are separate from GetAlarmSoakTimes/SetAlarmSoakTimes at 60/61.
        /// </summary>
        GetStatsAlarmSoakTime = 649,
        SetStatsAlarmSoakTime = 650,

        //-----------------------------//
        // Autonomous Messages //
        //-----------------------------//
        AutonomousMessageStart = 32768,

        /// <summary>
        /// Same value (32768) as AutonomousMessageStart, so converting 32768 to a name may return
        /// either one.
        /// </summary>
        TK3721Ready = 32768,

        /// <summary>
        /// 32768 is 0x8000, the top bit of a ushort, so testing that bit and comparing with
        /// AutonomousMessageStart give the same answer. AlarmReportV0 is 0x8001, and AlarmReport
        /// (32794) is a separate id.
        /// </summary>
        AlarmReportV0 = 32769,

        /// <summary>
        /// LinkDiscoveryV0 (32770) and LinkDiscovery (32793) are separate ids.
        /// </summary>
        LinkDiscoveryV0 = 32770,

        EAPFrame = 32771,

        OltGPIOChangeAlert = 32772,

        EthernetFrameAuto = 32773,

        VendorOAMPDU = 32774,

        /// <summary>
        /// L3DynamicBind and L3DynamicUnbind (32775/32776) are separate from
        /// AutonomousIpv4DynamicBind and AutonomousIpv4DynamicUnbind (32798/32799).
        /// </summary>
        L3DynamicBind = 32775,
        L3DynamicUnbind = 32776,

        HardwareFaultAlert = 32777,
        AutonomousBridgingAlert = 32778,
        AutonomousSnapshotAlert = 32779,
        /// <summary>
        /// 32781 to 32783 have no name. AutonomousMultiStart (32784) is 0x8010.
        /// </summary>
        AutonomousPortConfigChangeAlert = 32780,

        // Auto Autonomous
        AutonomousMultiStart = 32784,
        /// <summary>
        /// Alias of AutonomousMultiStart (32784).
        /// </summary>
        AutonomousIgmpNotify = AutonomousMultiStart,
        /// <summary>
        /// AutoPppoeBind and AutoPppoeUnbind (32785/32786) are separate from
        /// AutonomousDestPppoeBind and AutonomousDestPppoeUnbind (32800/32801).
        /// </summary>
        AutoPppoeBind = 32785,
        AutoPppoeUnbind = 32786,
        AutoOamDebugFrame = 32787,
        AutoUnallowedLinkRegisterAttempt = 32788,
        AutoCapturedFrameForHost = 32789,
        /// <summary>
        /// The block skips 32790 and 32791, and later 32795; those values have no name.
        /// </summary>
        IpmcMonitorEventNotification = 32792,
        LinkDiscovery = 32793,
        AlarmReport = 32794,

        AutonomousIpv6Bind = 32796,
        AutonomousIpv6Unbind = 32797,

        AutonomousIpv4DynamicBind = 32798,
        AutonomousIpv4DynamicUnbind = 32799,

        AutonomousDestPppoeBind = 32800,
        AutonomousDestPppoeUnbind = 32801,

        AutonomousDestChangeAlert = 32802,

        AutoRangeValueChanged = 32803,

        AutonomousCapturedFrameToHostWithDestId = 32804,

        AutonomousTelbezoAlarm = 32805,

        ProtectionSwitchingLinkWorking = 32806,
        ProtectionSwitchingLinkStandby = 32807,

        /// <summary>
        /// 32808 is the highest named unsolicited id. 32809 to 65534 have no name, and NotSet takes
        /// 65535.
        /// </summary>
        AutomaticPortReset = 32808,

        /// <summary>
        /// 65535, the largest ushort, marks an id that has not been assigned. It sits outside both
        /// ranges in use, but it still passes an id &gt;= AutonomousMessageStart check.
        /// </summary>
        NotSet = 65535,
    }

    /// <summary>
    /// Direction of a message; the members are numbered implicitly 0, 1 and 2 in declaration order,
    /// so reordering them changes their values.
    /// </summary>
    public enum MessageTransactionType
    {
        /// <summary>
        /// Request is 0, so a zero-initialised field of this type reads as Request.
        /// </summary>
        Request,
        Response,
        Autonomous
    }
    /// <summary>
    /// Members are numbered implicitly from 0 in declaration order; inserting a member shifts every
    /// later one, AllOtherTypes included.
    /// </summary>
    public enum MulticastFrameType
    {
        /// <summary>
        /// The three Received kinds are 0 to 2 and the three Generated kinds are 3 to 5, in the
        /// same Report, Query, Leave order. So GeneratedQuery (4) is ReceivedQuery (1) plus 3, and
        /// AllOtherTypes is 6.
        /// </summary>
        ReceivedReport,
        ReceivedQuery,
        ReceivedLeave,
        GeneratedReport,
        GeneratedQuery,
        GeneratedLeave,
        AllOtherTypes
    }

    /// <summary>
    /// Field tags in a multicast label, stored as one byte. EndOfLabel (0xFF) ends a label, so no
    /// field tag may use 255.
    /// </summary>
    public enum MulticastLabelFieldType : byte
    {
        /// <summary>
        /// 0 is not a member, so a zeroed byte converts to a value with no name, as do tags 8 to
        /// 254.
        /// </summary>
        Domain = 1,
        Vid = 2,
        Ipv4Sa = 3,
        Ipv4Da = 4,
        Ipv6Sa = 5,
        Ipv6Da = 6,
        SsmMode = 7,
        EndOfLabel = 0xFF
    }

    /// <summary>
    /// Single is 0, so it is also the value of a zero-initialised field.
    /// </summary>
    public enum NetworkType : byte
    {
        Single = 0x0,
        Double = 0x1
    }

    /// <summary>
    /// The values are explicit, so listing Enabled first does not change them. Disabled (0) is the
    /// zero-initialised value.
    /// </summary>
    public enum NvsState : byte
    {
        Enabled  = 0x1,
        Disabled = 0x0
    }

    /// <summary>
    /// Auto-negotiation capability codes, as a ushort. Many values are built from a base number
    /// times 10 plus a suffix. For example 10TFD = 14*10+2 = 142, 100TXFD = 25*10+2 = 252 and
    /// 10GBaseLR = 49*10+2 = 492, while the base codes themselves (14, 25, 49) are the half-duplex
    /// or family entries. A new value must not collide with an existing one, since that would
    /// silently create an alias.
    /// </summary>
    public enum OamAutoNegoModes : ushort
    {
        /// <summary>
        /// OamAutoCapGlobal is 0, so an unset field of this type reads as Global.
        /// </summary>
        OamAutoCapGlobal = 0,
        OamAutoCapOther = 1,
        OamAutoCapUnknown = 2,
        /// <summary>
        /// Base 14 with suffix 2 gives 10TFD = 142.
        /// </summary>
        OamAutoCap10T = 14,
        OamAutoCap10TFD = (14 * 10) + 2,
        OamAutoCap100T4 = 23,
        /// <summary>
        /// 23+2 = 25. This is the base that 100TXFD multiplies (25*10+2), so both entries change
        /// together.
        /// </summary>
        OamAutoCap100TX = 23 + 2,
        OamAutoCap100TXFD = 25 * 10 + 2,

        /// <summary>
        /// The pause variants share base 31 and take suffixes 2 to 5 (312 to 315).
        /// </summary>
        OamAutoCapFdxPause = 31 * 10 + 2,
        OamAutoCapFdxAPause = 31 * 10 + 3,
        OamAutoCapFdxSPause = 31 * 10 + 4,
        OamAutoCapFdxBPause = 31 * 10 + 5,

        /// <summary>
        /// Base 32 with suffix 2 gives 100T2FD = 322.
        /// </summary>
        OamAutoCap100T2 = 32,
        OamAutoCap100T2FD = 32 * 10 + 2,
        /// <summary>
        /// Base 36 with suffix 2 gives 1000XFD = 362. The same 36 plus 1 gives RemFault1 (37).
        /// </summary>
        OamAutoCap1000X = 36,
        OamAutoCap1000XFD = 36 * 10 + 2,
        /// <summary>
        /// Base 40 with suffix 2 gives 1000TFD = 402.
        /// </summary>
        OamAutoCap1000T = 40,
        OamAutoCap1000TFD = 40 * 10 + 2,
        /// <summary>
        /// 36+1 = 37 is the base that RemFault2 expands (37*10+2 = 372). It follows the plain
        /// base+offset form, not the times-ten form.
        /// </summary>
        OamAutoCapRemFault1 = 36 + 1,
        OamAutoCapRemFault2 = 37 * 10 + 2,
        /// <summary>
        /// 8*1000+2*10+9 = 8029, the only code built with a thousands term; it is far outside the
        /// other values but still fits in a ushort.
        /// </summary>
        OamAutoCapIsoEthernet = (8 * 1000) + (2 * 10) + 9,
        /// <summary>
        /// Every value in this enum as written is distinct; for example, RemFault2 (372) meets
        /// neither 362 nor 402. So no name here is an alias.
        /// </summary>
        OamAutoCap10GBaseX = 48,
        /// <summary>
        /// 48*10+1 = 481, a variant of the 10GBaseX base 48.
        /// </summary>
        OamAutoCap10GBaseLX4 = (48) * 10 + 1,
        /// <summary>
        /// Base 49 takes suffixes 1 to 3, giving 491, 492 and 493.
        /// </summary>
        OamAutoCap10GBaseR = 49,
        OamAutoCap10GBaseER = (49) * 10 + 1,
        OamAutoCap10GBaseLR = (49) * 10 + 2,
        OamAutoCap10GBaseSR = (49) * 10 + 3,
        /// <summary>
        /// Base 50 takes suffixes 1 to 3, giving 501, 502 and 503.
        /// </summary>
        OamAutoCap10GBaseW = 50,
        OamAutoCap10GBaseEW = (50) * 10 + 1,
        OamAutoCap10GBaseLW = (50) * 10 + 2,
        OamAutoCap10GBaseSW = (50) * 10 + 3
    }

    /// <summary>
    /// Disabled is 0, the zero-initialised value.
    /// </summary>
    public enum OamExtensionSetState : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    /// <summary>
    /// Extension set ids are one byte and start at 1; 0 is not a member.
    /// </summary>
    public enum OamExtensionSetType : byte
    {
        /// <summary>
        /// The values follow declaration order from 1 to 5. A byte of 6 or more converts to a value
        /// with no name.
        /// </summary>
        Ixnedex = 1,
        Telbezo = 2,
        Velbenex = 3,
        Kt = 4,
        Lorretor = 5
    }

    /// <summary>
    /// Bit flags: members can be combined with |, and None (0) means no options are set. A new
    /// option needs the next free bit (1 &lt;&lt; 2); reusing a bit merges two options.
    /// </summary>
    [System.Flags]
    public enum OltAclOptions : byte
    {
        /// <summary>
        /// For example, StrictAcl | QueueDiscard = 3. Because of the Flags attribute, ToString
        /// prints 3 as "StrictAcl, QueueDiscard".
        /// </summary>
        None = 0,
        /// <summary>
        /// Test a single option with (options &amp; StrictAcl) != 0 or HasFlag, not with ==, since
        /// other bits may be set.
        /// </summary>
        StrictAcl = 1 << 0,
        QueueDiscard = 1 << 1,
    }

    /// <summary>
    /// Disabled is 0, the zero-initialised value.
    /// </summary>
    public enum OltEnableState : byte
    {
        Disabled = 0x0,
        Enabled  = 0x1
    }

    /// <summary>
    /// Classifier field selectors, 0 to 10. These are plain values, not flags, so they are not
    /// combined with each other.
    /// </summary>
    public enum OltFieldSelect : byte
    {
        /// <summary>
        /// Da is 0, so a selector that is never assigned selects Da.
        /// </summary>
        Da          = 0,
        Sa          = 1,
        LlidIndex   = 2,
        EthType     = 3,
        Vlan        = 4,
        TosPri      = 5,
        IpDa        = 6,
        CosPri      = 7,
        CosPriOnly  = 8,
        UdpDestPort = 9,
        IpProtocol  = 10,
    }

    /// <summary>
    /// Bit flags with only None defined, so every nonzero value has no named meaning here.
    /// </summary>
    [System.Flags]
    public enum OltGlobalRulesFlags : byte
    {
        /// <summary>
        /// ToString on any nonzero value of this type prints the number, since no bit has a name.
        /// </summary>
        None = 0,
    }

    /// <summary>
    /// Implicit values: Input = 0, Output = 1.
    /// </summary>
    public enum OltGpioDirection : byte
    {
        /// <summary>
        /// Input is the zero-initialised value.
        /// </summary>
        Input,
        Output
    }

    /// <summary>
    /// Bit flags; UseBinaryStandbyRam occupies bit 0 (value 1), and a new option must take the next
    /// free bit.
    /// </summary>
    [System.Flags]
    public enum MiscOltSwitchingOptions : byte
    {
        /// <summary>
        /// The next free bit is 1 &lt;&lt; 1 = 2. A byte holds bits 0 to 7, so at most eight
        /// options fit.
        /// </summary>
        None = 0,
        UseBinaryStandbyRam = 1 << 0
    }
}
