/*
 * Builds a fixed catalogue of message categories. Each category has a short name, a long name, a
 * description, the ushort message ids it groups and the structure types it uses. Categories cannot
 * be instantiated: twenty-six private nested classes are each created once by a static field
 * initializer and handed out through a matching static property typed as ICategory. Nothing in the
 * catalogue is changed after initialization, and both list methods build a fresh array on every
 * call, so callers share only the category objects themselves. No call order is required, because
 * all the fields are initialized no later than the first read of any property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds only static members. The private constructor keeps outside code from creating an
    /// instance, so callers reach categories only through the static properties.
    /// </summary>
    public class Categories
    {
        #region Private Constructor
        /// <summary>
        /// An empty private constructor suppresses the public default constructor the compiler
        /// would otherwise add, so writing new Categories() outside this class fails to compile.
        /// </summary>
        private Categories() { }
        #endregion

        #region Category Definitions
        /// <summary>
        /// Each field holds the single shared instance of its category, created by its field
        /// initializer before the first static member of Categories is used. No code in this class
        /// assigns these fields again, so every read of a property returns the same object.
        /// </summary>
        private static AlarmsCategory alarms = new AlarmsCategory();
        private static ClassificationCategory classification = new ClassificationCategory();
        private static ClockTransportCategory clockTransport = new ClockTransportCategory();
        private static TelbezoCategory telbezo = new TelbezoCategory();
        /// <summary>
        /// The fields are independent: no initializer reads another field, so the textual order in
        /// which C# runs static initializers does not affect the result.
        /// </summary>
        private static DeveloperCategory developer = new DeveloperCategory();
        private static DomainCategory domain = new DomainCategory();
        private static IgmpCategory igmp = new IgmpCategory();
        private static Layer3Category layer3 = new Layer3Category();
        private static LinkStateCategory linkState = new LinkStateCategory();
        private static LoopbackCategory loopback = new LoopbackCategory();
        private static MiscCategory misc = new MiscCategory();
        private static NetworkParamsCategory networkParams = new NetworkParamsCategory();
        private static OltLowLevelCategory oltLowLevel = new OltLowLevelCategory();
        private static OltManagementCategory oltManagement = new OltManagementCategory();
        private static OnuLowLevelCategory onuLowLevel = new OnuLowLevelCategory();
        private static OnuManagementCategory onuManagement = new OnuManagementCategory();
        /// <summary>
        /// Orphan is declared and exposed like every other category. Nothing in this class treats
        /// it differently from the rest.
        /// </summary>
        private static OrphanCategory orphan = new OrphanCategory();
        private static PortManagementCategory portManagement = new PortManagementCategory();
        private static PppoeCategory pppoe = new PppoeCategory();
        private static ProtectionSwitchingCategory protectionSwitching = new ProtectionSwitchingCategory();
        private static RstpCategory rstp = new RstpCategory();
        private static SecurityCategory security = new SecurityCategory();
        private static SlaControlCategory slaControl = new SlaControlCategory();
        private static StatisticsCategory statistics = new StatisticsCategory();
        private static SwitchProvisioningCategory switchProvisioning = new SwitchProvisioningCategory();
        /// <summary>
        /// Tftp is the last of twenty-six fields. A new category needs its own field here, a
        /// property below and a nested class, because this class keeps no collection that would
        /// pick one up automatically.
        /// </summary>
        private static TftpCategory tftp = new TftpCategory();
        #endregion

        #region Category Properties
        /// <summary>
        /// Each getter returns its stored field without creating anything. Because the nested
        /// classes are private, callers see them only as ICategory, and can reach the IDescribed
        /// side only by casting the returned reference.
        /// </summary>
        public static ICategory Alarms { get { return alarms; } }
        public static ICategory Classification { get { return classification; } }
        public static ICategory ClockTransport { get { return clockTransport; } }
        /// <summary>
        /// Returns the category whose lists are the longest in this file: 96 message ids and the
        /// largest set of custom types.
        /// </summary>
        public static ICategory Telbezo { get { return telbezo; } }
        public static ICategory Developer { get { return developer; } }
        public static ICategory Domain { get { return domain; } }
        public static ICategory Igmp { get { return igmp; } }
        public static ICategory Layer3 { get { return layer3; } }
        public static ICategory LinkState { get { return linkState; } }
        public static ICategory Loopback { get { return loopback; } }
        /// <summary>
        /// Misc is the only category with an empty message list but a non-empty type list, so a
        /// caller that filters on message ids alone would never see it.
        /// </summary>
        public static ICategory Misc { get { return misc; } }
        public static ICategory NetworkParams { get { return networkParams; } }
        public static ICategory OltLowLevel { get { return oltLowLevel; } }
        public static ICategory OltManagement { get { return oltManagement; } }
        public static ICategory OnuLowLevel { get { return onuLowLevel; } }
        public static ICategory OnuManagement { get { return onuManagement; } }
        /// <summary>
        /// Returns the shared OrphanCategory instance like every other property. Nothing here marks
        /// it as special.
        /// </summary>
        public static ICategory Orphan { get { return orphan; } }
        public static ICategory PortManagement { get { return portManagement; } }
        public static ICategory Pppoe { get { return pppoe; } }
        public static ICategory ProtectionSwitching { get { return protectionSwitching; } }
        public static ICategory Rstp { get { return rstp; } }
        public static ICategory Security { get { return security; } }
        public static ICategory SlaControl { get { return slaControl; } }
        public static ICategory Statistics { get { return statistics; } }
        public static ICategory SwitchProvisioning { get { return switchProvisioning; } }
        /// <summary>
        /// Tftp's property is the last of twenty-six and matches the field order above. Adding a
        /// category means adding a line in both lists.
        /// </summary>
        public static ICategory Tftp { get { return tftp; } }
        #endregion

        #region Category Classes
        /// <summary>
        /// Every nested category follows this same shape: fixed names, a description, and two
        /// methods that each return a newly built array. None keeps mutable state, so sharing one
        /// instance across all callers is harmless.
        /// </summary>
        private class AlarmsCategory : ICategory, IDescribed
        {
            #region ICategory Members
            /// <summary>
            /// In every category here, ShortName contains no spaces and equals the nested class
            /// name without the Category suffix. LongName may add spaces or change case, as
            /// ClockTransport and IGMP show further down.
            /// </summary>
            public string ShortName { get { return "Alarms"; } }
            public string LongName { get { return "Alarms"; } }
            /// <summary>
            /// Returns an empty string rather than null. MiscCategory is the only category in this
            /// file that returns non-empty description text.
            /// </summary>
            public string Description { get { return ""; } }

            /// <summary>
            /// A new array is allocated on each call. A caller that casts the result back to
            /// ushort[] and edits it therefore cannot change what the next caller receives.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // Holds seven ids: 60, 61, the run 372 to 374, and two values above 32767 (32794
                // and 32805). Each literal must fit ushort, from 0 to 65535; a constant outside
                // that range is a compile error rather than a wrapped value.
                return new ushort[]
                {
                    60, 61, 372, 373, 374, 32794, 32805,
                };
            }

            /// <summary>
            /// Returns Type objects for the structures this category uses. The array is fresh on
            /// every call, while each Type it holds is the runtime's single shared object for that
            /// type.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // Twenty entries: Alarm and AlarmForOneEntity, three AlarmInfo types, and the
                // StatisticAlarm* additional-info and info variants, including their Base and
                // Unknown names. A variant left out of this list is not reported for this
                // category.
                return new Type[]
                {
                    typeof(Alarm),
                    typeof(AlarmForOneEntity),
                    typeof(AlarmInfoBase),
                    typeof(AlarmInfoNonStat),
                    typeof(AlarmInfoStat),
                    typeof(StatisticAlarmAdditionalInfoBase),
                    typeof(StatisticAlarmAdditionalInfoGpio),
                    typeof(StatisticAlarmAdditionalInfoSampleInterval),
                    typeof(StatisticAlarmAdditionalInfoSoak),
                    typeof(StatisticAlarmAdditionalInfoType),
                    typeof(StatisticAlarmAdditionalInfoUnknown),
                    typeof(StatisticAlarmInfoBase),
                    typeof(StatisticAlarmInfoDisabled),
                    typeof(StatisticAlarmInfoRange),
                    typeof(StatisticAlarmInfoTest),
                    typeof(StatisticAlarmInfoThreshold),
                    typeof(StatisticAlarmInfoThresholdSigned),
                    typeof(StatisticAlarmInfoUnknown),
                    typeof(StatisticAlarmInfoZero),
                    typeof(StatisticAlarmType),
                };
            }

            #endregion
        }

        /// <summary>
        /// The second-largest message list in the file, after TelbezoCategory. Its names follow the
        /// same pattern as the other categories.
        /// </summary>
        private class ClassificationCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Classification"; } }
            public string LongName { get { return "Classification"; } }
            public string Description { get { return ""; } }

            /// <summary>
            /// The array is rebuilt on each call, just like AlarmsCategory.GetMessages, so callers
            /// cannot alter the shared data through it.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // Sixty-four ids in ascending order, running from 28 up to 700 and ending with
                // three values at or above 32768: 32789, 32802 and 32804. Runs such as 399 to 404
                // and 467 to 472 are written out one by one, not as ranges.
                return new ushort[]
                {
                    28, 29, 37, 38, 39, 40, 41, 42, 43, 44,
                    48, 49, 53, 54, 63, 79, 80, 81, 89, 90,
                    125, 126, 127, 182, 183, 184, 313, 314, 318, 319,
                    356, 357, 388, 389, 399, 400, 401, 402, 403, 404,
                    467, 468, 469, 470, 471, 472, 516, 517, 518, 529,
                    530, 564, 566, 567, 568, 583, 645, 682, 683, 699,
                    700, 32789, 32802, 32804,
                };
            }

            /// <summary>
            /// Lists every classification structure type for this category; no type is found
            /// through another type, so each variant appears on its own line.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {

                // Covers destination-rule and multicast-rule links and paths, the OLT rule
                // actions, clauses, operands and entries, the ONU rule types, and the
                // priority-copy selectors. Each OltRuleAction* and OltRuleFieldOperandValue*
                // variant is a separate entry, so a new variant must be added here to be reported.
                return new Type[]
                {
                    typeof(DestinationRuleBlockUsageLink),
                    typeof(DestRulesLink),
                    typeof(DestRulesPath),
                    typeof(DomainRulesMulticastLink),
                    typeof(DomainRulesMulticastPath),
                    typeof(OltBridgingConfigParams),
                    typeof(OltBridgingType),
                    typeof(OltFieldSelect),
                    typeof(OltGlobalRuleParams),
                    typeof(OltGlobalRulesFlags),
                    typeof(OltRuleAction),
                    typeof(OltRuleActionAddOutputField),
                    typeof(OltRuleActionAddVlanTag),
                    typeof(OltRuleActionAndOutputField),
                    typeof(OltRuleActionCaptureToHostPostMod),
                    typeof(OltRuleActionCaptureToHostPostModDomain),
                    typeof(OltRuleActionCaptureToHostPreMod),
                    typeof(OltRuleActionCaptureToHostPreModDomain),
                    typeof(OltRuleActionClearAddVlan),
                    typeof(OltRuleActionClearCos),
                    typeof(OltRuleActionClearDeleteVlan),
                    typeof(OltRuleActionClearDiscardFlag),
                    typeof(OltRuleActionClearQueuePending),
                    typeof(OltRuleActionClearTos),
                    typeof(OltRuleActionCopyCos),
                    typeof(OltRuleActionCopyOutputField),
                    typeof(OltRuleActionDeleteVlanTag),
                    typeof(OltRuleActionIncrementStat),
                    typeof(OltRuleActionNoOperation),
                    typeof(OltRuleActionOrOutputField),
                    typeof(OltRuleActionSetCos),
                    typeof(OltRuleActionSetCosWithReplaceTag),
                    typeof(OltRuleActionSetDiscardFlag),
                    typeof(OltRuleActionSetMulticastLink),
                    typeof(OltRuleActionSetOutputField),
                    typeof(OltRuleActionSetQueue),
                    typeof(OltRuleActionSetQueuePending),
                    typeof(OltRuleActionSetTos),
                    typeof(OltRuleActionSetUnicastLink),
                    typeof(OltRuleActionUnknown),
                    typeof(OltRuleClause),
                    typeof(OltRuleCmd),
                    typeof(OltRuleEntry),
                    typeof(OltRuleFieldOperand),
                    typeof(OltRuleFieldOperandValue),
                    typeof(OltRuleFieldOperandValueIPv4ToS),
                    typeof(OltRuleFieldOperandValueVlan0Cos),
                    typeof(OltRuleFieldOperandValueVlan0CosAndVid),
                    typeof(OltRuleFieldOperandValueVlan0Tpid),
                    typeof(OltRuleFieldOperandValueVlan0Vid),
                    typeof(OltRuleFieldOperandValueVlan1Cos),
                    typeof(OltRuleFieldOperandValueVlan1CosAndVid),
                    typeof(OltRuleFieldOperandValueVlan1Tpid),
                    typeof(OltRuleFieldOperandValueVlan1Vid),
                    typeof(OltRuleOp),
                    typeof(OltVlanTagAndTrans),
                    typeof(OnuForwardMode),
                    typeof(OnuGlobalRulesFlags),
                    typeof(OnuLearningTableMode),
                    typeof(OnuPerRuleFlags),
                    typeof(OnuRuleClause),
                    typeof(OnuRuleCmd),
                    typeof(OnuRuleEntry),
                    typeof(OnuRulePriority),
                    typeof(PriCopyPrec),
                    typeof(PriCopySelect),
                    typeof(PriSelect),
                };
            }

            #endregion
        }

        /// <summary>
        /// Holds three consecutive ids and has no custom types. Its LongName adds a space that
        /// ShortName leaves out.
        /// </summary>
        private class ClockTransportCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "ClockTransport"; } }
            public string LongName { get { return "Clock Transport"; } }
            public string Description { get { return ""; } }

            /// <summary>
            /// Three consecutive ids, 207, 208 and 209, with nothing in the upper range.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    207, 208, 209,
                };
            }

            /// <summary>
            /// Returns an empty array, not null, so callers can iterate over the result without a
            /// check and get zero items.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]
                {
                };
            }

            #endregion
        }

        /// <summary>
        /// Has the longest lists in this file, both of message ids and of custom types. Its names
        /// repeat the same word, matching the pattern of the other categories.
        /// </summary>
        private class TelbezoCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Telbezo"; } }
            public string LongName { get { return "Telbezo"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Ninety-six ids from 226 to 666, with gaps such as 228 and 229 and 602 left out.
                // 32788 is the only value at or above 32768.
                return new ushort[]
                {
                    226, 227, 230, 231, 232, 233, 234, 235, 236, 237,
                    268, 269, 270, 271, 272, 273, 274, 276, 277, 278,
                    279, 280, 281, 282, 283, 284, 285, 293, 294, 295,
                    296, 299, 300, 305, 306, 307, 308, 309, 310, 311,
                    320, 321, 322, 323, 324, 325, 425, 426, 569, 570,
                    584, 585, 586, 587, 588, 589, 590, 591, 592, 593,
                    594, 595, 596, 597, 598, 599, 600, 601, 603, 604,
                    605, 606, 607, 608, 609, 610, 611, 612, 613, 614,
                    615, 616, 617, 618, 619, 620, 621, 622, 623, 624,
                    625, 626, 627, 655, 666, 32788,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {

                // Mixes Telbezo21-prefixed types with version-neutral ones, and lists versioned
                // variants such as TelbezoOnuPortLabel20, TelbezoOnuPortLabel20Extended and
                // TelbezoOnuPortLabel21 next to their Base and Unknown types. Each needs its own
                // entry, because a base type's presence brings in none of its variants.
                return new Type[]
                {
                    typeof(Telbezo21AlarmConfigState),
                    typeof(Telbezo21H248HeartbeatMode),
                    typeof(Telbezo21H248RegMode),
                    typeof(Telbezo21IadOperation),
                    typeof(Telbezo21IadOperationStatus),
                    typeof(Telbezo21IadPortCodecMode),
                    typeof(Telbezo21IadPortServiceState),
                    typeof(Telbezo21IadPortStatus),
                    typeof(Telbezo21OnuDbaSchedulingScheme),
                    typeof(Telbezo21OnuInstanceLabel),
                    typeof(Telbezo21OnuInterface),
                    typeof(Telbezo21OnuInterfaceType),
                    typeof(Telbezo21OnuLlidQueue),
                    typeof(Telbezo21OnuPortLabelOptions),
                    typeof(Telbezo21OnuPortType),
                    typeof(Telbezo21OnuServiceSlaTable),
                    typeof(Telbezo21RtpTidMode),
                    typeof(Telbezo21UniPortLoopbackDetectionMode),
                    typeof(Telbezo21VoiceFaxModemControlMode),
                    typeof(Telbezo21VoiceIPMode),
                    typeof(Telbezo21VoiceT38Mode),
                    typeof(Telbezo21VoiceTaggingMode),
                    typeof(Telbezo21VoipProtocol),
                    typeof(TelbezoAggregationVlan),
                    typeof(TelbezoChipsetIdTlv),
                    typeof(TelbezoDbaQueueSet),
                    typeof(TelbezoFastLeaveAbilityBitmap),
                    typeof(TelbezoMulticastDa),
                    typeof(TelbezoMulticastDaipVid),
                    typeof(TelbezoMulticastDaSa),
                    typeof(TelbezoMulticastDaVid),
                    typeof(TelbezoMulticastGroupBase),
                    typeof(TelbezoMulticastGroupDa),
                    typeof(TelbezoMulticastGroupDaipVid),
                    typeof(TelbezoMulticastGroupDaSa),
                    typeof(TelbezoMulticastGroupDaVid),
                    typeof(TelbezoMulticastGroupListAndLength),
                    typeof(TelbezoMulticastGroupListBase),
                    typeof(TelbezoMulticastGroupListDa),
                    typeof(TelbezoMulticastGroupListDaipVid),
                    typeof(TelbezoMulticastGroupListDaSa),
                    typeof(TelbezoMulticastGroupListDaVid),
                    typeof(TelbezoMulticastGroupListUnknown),
                    typeof(TelbezoMulticastGroupUnknown),
                    typeof(TelbezoMulticastLabelType),
                    typeof(TelbezoOnuAlarmID),
                    typeof(TelbezoOnuAuthenticationResultCode),
                    typeof(TelbezoOnuAuthenticationType),
                    typeof(TelbezoOnuAuthRequestInfo),
                    typeof(TelbezoOnuAuthRequestInfoLoid),
                    typeof(TelbezoOnuAuthRequestInfoNak),
                    typeof(TelbezoOnuAutoCaps),
                    typeof(TelbezoOnuCapabilities21),
                    typeof(TelbezoOnuCapabilitiesParams),
                    typeof(TelbezoOnuCapsTlv),
                    typeof(TelbezoOnuCascade),
                    typeof(TelbezoOnuChipsetIdParams),
                    typeof(TelbezoOnuClassifClauseBase),
                    typeof(TelbezoOnuClassifClauseDa),
                    typeof(TelbezoOnuClassifClauseDestIp),
                    typeof(TelbezoOnuClassifClauseDestPort),
                    typeof(TelbezoOnuClassifClauseDstIpv6),
                    typeof(TelbezoOnuClassifClauseDstIpv6Pre),
                    typeof(TelbezoOnuClassifClauseEthType),
                    typeof(TelbezoOnuClassifClauseIpFlowLabel),
                    typeof(TelbezoOnuClassifClauseIpPrec),
                    typeof(TelbezoOnuClassifClauseIpTos),
                    typeof(TelbezoOnuClassifClauseIpType),
                    typeof(TelbezoOnuClassifClauseIpVer),
                    typeof(TelbezoOnuClassifClauseNxtHdr),
                    typeof(TelbezoOnuClassifClauseSa),
                    typeof(TelbezoOnuClassifClauseSourceIp),
                    typeof(TelbezoOnuClassifClauseSourcePort),
                    typeof(TelbezoOnuClassifClauseSrcIpv6),
                    typeof(TelbezoOnuClassifClauseSrcIpv6Pre),
                    typeof(TelbezoOnuClassifClauseUnknown),
                    typeof(TelbezoOnuClassifClauseVlanId),
                    typeof(TelbezoOnuClassifClauseVlanPri),
                    typeof(TelbezoOnuClassifField),
                    typeof(TelbezoOnuClassifOperator),
                    typeof(TelbezoOnuClassifRule),
                    typeof(TelbezoOnuFastLeaveState),
                    typeof(TelbezoOnuFirmwareVersionParams),
                    typeof(TelbezoOnuMulticastStripInfo),
                    typeof(TelbezoOnuMulticastStripInfoNoStrip),
                    typeof(TelbezoOnuMulticastStripInfoStrip),
                    typeof(TelbezoOnuMulticastStripInfoSwitch),
                    typeof(TelbezoOnuMulticastStripMode),
                    typeof(TelbezoOnuMulticastSwitchingMode),
                    typeof(TelbezoOnuMulticastVlanSwitchEntry),
                    typeof(TelbezoOnuObjectType),
                    typeof(TelbezoOnuPort),
                    typeof(TelbezoOnuPortLabel),
                    typeof(TelbezoOnuPortLabel20),
                    typeof(TelbezoOnuPortLabel20Extended),
                    typeof(TelbezoOnuPortLabel21),
                    typeof(TelbezoOnuPortLabelBase),
                    typeof(TelbezoOnuPortVlanAggregation),
                    typeof(TelbezoOnuPortVlanAggrTable),
                    typeof(TelbezoOnuPortVlanMode),
                    typeof(TelbezoOnuPortVlanSpecialTransparent),
                    typeof(TelbezoOnuPortVlanTag),
                    typeof(TelbezoOnuPortVlanTlv),
                    typeof(TelbezoOnuPortVlanTranslate),
                    typeof(TelbezoOnuPortVlanTranslation),
                    typeof(TelbezoOnuPortVlanTransparent),
                    typeof(TelbezoOnuPortVlanTrunk),
                    typeof(TelbezoOnuPortVlanTrunkTable),
                    typeof(TelbezoOnuPortVlanUnknown),
                    typeof(TelbezoOnuPowerSupplyControlType),
                    typeof(TelbezoOnuProtectionType),
                    typeof(TelbezoOnuSerialNumberParams),
                    typeof(TelbezoOnuServicesSupported),
                    typeof(TelbezoOnuType),
                    typeof(TelbezoPppoeMode),
                    typeof(TelbezoSerialNumberTlv),
                    typeof(TelbezoTlvData20),
                    typeof(TelbezoTlvData21),
                    typeof(TelbezoTlvDataBase),
                    typeof(TelbezoTlvDataUnknown),
                    typeof(TelbezoVersion),
                    typeof(TelbezoVersionInfo),
                    typeof(TftpSessionOptionsTelbezoOnu),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups twenty-six ids with sixteen custom types. The pattern is the same as every other
        /// category, with an empty Description.
        /// </summary>
        private class DeveloperCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Developer"; } }
            public string LongName { get { return "Developer"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Twenty-six ids in ascending order. The three at or above 32768 are 32787, 32791
                // and 32809; the rest fall between 223 and 659.
                return new ushort[]
                {
                    223, 264, 265, 326, 327, 332, 333, 361, 362, 415,
                    416, 533, 534, 535, 577, 641, 642, 643, 644, 656,
                    657, 658, 659, 32787, 32791, 32809,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Sixteen entries: read results, report modes, rule ids, the Lue* table and
                // tracking types, the OltStrobe* settings and TestLoadCommand.
                return new Type[]
                {
                    typeof(DpReadResult),
                    typeof(EponReportModes),
                    typeof(FwRuleId),
                    typeof(LueDataPortTableSel),
                    typeof(LueLinearRamNumber),
                    typeof(LueRamNum),
                    typeof(LueTrackingTable),
                    typeof(LueTrackingTableBinary),
                    typeof(LueTrackingTableLinear),
                    typeof(LueTrackingTableType),
                    typeof(LueUserInfo),
                    typeof(LueUserString),
                    typeof(OltStrobeMode),
                    typeof(OltStrobePolarity),
                    typeof(OltStrobeSingle),
                    typeof(TestLoadCommand),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups twenty-two ids, none of them at or above 32768, together with sixteen
        /// destination, domain and path types.
        /// </summary>
        private class DomainCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Domain"; } }
            public string LongName { get { return "Domain"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Twenty-two ids in runs: 375 to 382, 405 to 410, 493, 497 to 499, 548 and 549,
                // and 660 and 661.
                return new ushort[]
                {
                    375, 376, 377, 378, 379, 380, 381, 382, 405, 406,
                    407, 408, 409, 410, 493, 497, 498, 499, 548, 549,
                    660, 661,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Sixteen entries. DestLinkV2 and DestPathV2 sit next to DestinationLink and
                // DestinationPath as separate types, so both forms must stay listed for callers to
                // see both.
                return new Type[]
                {
                    typeof(DestinationLearningOptions),
                    typeof(DestinationLink),
                    typeof(DestinationPath),
                    typeof(DestinationUsage),
                    typeof(DestLinkV2),
                    typeof(DestPathV2),
                    typeof(DomainFlags),
                    typeof(DomainLegacyMulticastLink),
                    typeof(DomainLegacyMulticastPath),
                    typeof(DomainLinkAllocOption),
                    typeof(DomainMulticastLink),
                    typeof(DomainSelector),
                    typeof(DomainSelectorValue),
                    typeof(DomainUsage),
                    typeof(PathEndpoint),
                    typeof(PathUsage),
                };
            }

            #endregion
        }

        /// <summary>
        /// ShortName is Igmp while LongName is the all-capital IGMP, the clearest case in this file
        /// of LongName changing case rather than adding spaces.
        /// </summary>
        private class IgmpCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Igmp"; } }
            public string LongName { get { return "IGMP"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Thirty-eight ids, including an unbroken run of sixteen from 334 to 349. 32792 is
                // the only value at or above 32768.
                return new ushort[]
                {
                    137, 138, 211, 212, 334, 335, 336, 337, 338, 339,
                    340, 341, 342, 343, 344, 345, 346, 347, 348, 349,
                    429, 430, 431, 432, 433, 444, 445, 446, 447, 456,
                    457, 458, 494, 495, 496, 536, 537, 32792,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Thirty-eight entries, the same count as the id list, though the code ties no
                // type to a particular id. The MulticastGroupField* variants each appear on their
                // own, including Base and Unknown.
                return new Type[]
                {
                    typeof(AutoIgmpFlags),
                    typeof(IgmpOneGroupAddGet),
                    typeof(IgmpOneGroupLeave),
                    typeof(MulticastGroupFieldBase),
                    typeof(MulticastGroupFieldDomain),
                    typeof(MulticastGroupFieldIPv4DA),
                    typeof(MulticastGroupFieldIPv4SA),
                    typeof(MulticastGroupFieldIPv6DA),
                    typeof(MulticastGroupFieldIPv6SA),
                    typeof(MulticastGroupFieldMacDA),
                    typeof(MulticastGroupFieldUnknown),
                    typeof(MulticastGroupFieldVid),
                    typeof(MulticastGroupJoinState),
                    typeof(MulticastGroupLabel),
                    typeof(MulticastGroupLeaveState),
                    typeof(MulticastGroupType),
                    typeof(OltFifoBandwidthPerDomain),
                    typeof(OltIgmpFrmOpt),
                    typeof(OltIgmpFwdConPerDir),
                    typeof(OltIgmpGlobalOption),
                    typeof(OltIgmpOptions),
                    typeof(OltIgmpPerGroupEntry),
                    typeof(OltIgmpPerGroupRangeEntry),
                    typeof(OnuIgmpFwdWays),
                    typeof(OnuIgmpGroup),
                    typeof(OnuIgmpMldMode),
                    typeof(OnuIgmpPortBitmap),
                    typeof(OnuIgmpSnoopingOpt),
                    typeof(OnuIgmpSnoopingPortCfg),
                    typeof(OnuIgmpUnknownLeaveForwarding),
                    typeof(OnuIgmpVlanGroupAction),
                    typeof(OnuIpmcSnoopingOptions),
                    typeof(OnuMulticastDomainConfig),
                    typeof(OnuMulticastDomainOptions),
                    typeof(OnuMulticastDomainPort),
                    typeof(OnuMulticastFwdQualifiers),
                    typeof(OnuMulticastGroupConfig),
                    typeof(OnuOneIgmpVlan),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups forty-five ids and seventeen address-binding and L3 types. The Layer3 name is the
        /// same in ShortName and LongName.
        /// </summary>
        private class Layer3Category : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Layer3"; } }
            public string LongName { get { return "Layer3"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Forty-five ids. Six are at or above 32768: 32775, 32776 and the run 32796 to
                // 32799. The rest lie between 159 and 520.
                return new ushort[]
                {
                    159, 160, 166, 167, 172, 173, 174, 175, 176, 177,
                    178, 179, 315, 478, 479, 480, 481, 482, 483, 484,
                    485, 486, 487, 488, 489, 490, 491, 500, 501, 502,
                    503, 504, 505, 506, 507, 508, 509, 519, 520, 32775,
                    32776, 32796, 32797, 32798, 32799,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {

                // Seventeen entries covering IPv4 and IPv6 binding records, DHCP mode bits and the
                // OltL3* configuration types.
                return new Type[]
                {
                    typeof(AutoIPv4BindParams),
                    typeof(AutoIPv6BindParams),
                    typeof(DhcpV6RelayAgentInsertionEntry),
                    typeof(Duid),
                    typeof(IPv4DhcpDynamicBinding),
                    typeof(IPv4DhcpDynamicDestBinding),
                    typeof(IPv4DhcpStaticBinding),
                    typeof(IPv6AddressBasedBinding),
                    typeof(IPv6DestBinding),
                    typeof(IPv6DynamicBindingEntry),
                    typeof(IPv6StaticBindingEntry),
                    typeof(OltIPv4DhcpModeBits),
                    typeof(OltIPv6ModeBits),
                    typeof(OltL3EntryData),
                    typeof(OltL3ExtendedOptions),
                    typeof(OltL3LinkEntries),
                    typeof(OltL3Mode),
                };
            }

            #endregion
        }

        /// <summary>
        /// A small category: eight ids and a single custom type.
        /// </summary>
        private class LinkStateCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "LinkState"; } }
            public string LongName { get { return "Link State"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Eight ids in three pairs or triples: 385 and 386, then 395, then 540 to 542, and
                // finally 692 and 693.
                return new ushort[]
                {
                    385, 386, 395, 540, 541, 542, 692, 693,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {

                // Holds one entry, LinkEnableOptions. An array with a single element is still
                // returned as a new array on each call.
                return new Type[]
                {
                    typeof(LinkEnableOptions),
                };
            }

            #endregion
        }

        /// <summary>
        /// Three ids with seven loopback types. Most categories list more ids than types, but this
        /// one lists more types.
        /// </summary>
        private class LoopbackCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Loopback"; } }
            public string LongName { get { return "Loopback"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Three ids: 25, 26 and 82.
                return new ushort[]
                {
                    25, 26, 82,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {

                // Seven entries: the loopback direction, location, option and payload enums, plus
                // the request, result and manual parameter types.
                return new Type[]
                {
                    typeof(LoopbackDirection),
                    typeof(LoopbackLocation),
                    typeof(LoopbackOption),
                    typeof(LoopbackPayloadType),
                    typeof(LoopbackTestRequestParams),
                    typeof(LoopbackTestResult),
                    typeof(ManualLoopbackParams),
                };
            }

            #endregion
        }

        /// <summary>
        /// The only category whose Description is not empty, and the only one with no message ids
        /// at all.
        /// </summary>
        private class MiscCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Misc"; } }
            public string LongName { get { return "Miscellanious"; } }
            public string Description { get { return "Miscellanious types/messages"; } }
            public IEnumerable<ushort> GetMessages()
            {
                // Returns an empty array, not null. Enumerating this category's ids yields zero
                // items, while its type list below is non-empty.
                return new ushort[]
                {
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Twenty-four entries, mostly Tagged*Label variants for OLT and ONU entities, plus
                // the queue labels, OltAppID, Oui and WellKnownOui.
                return new Type[]
                {
                    typeof(OltAppID),
                    typeof(OltQueueLabel),
                    typeof(OnuLinkQueueLabel),
                    typeof(OnuPortQueueLabel),
                    typeof(Oui),
                    typeof(TaggedEmptyLabel),
                    typeof(TaggedLabel),
                    typeof(TaggedLabelBase),
                    typeof(TaggedLabelUnknown),
                    typeof(TaggedLueStatIDLabel),
                    typeof(TaggedOltAppLabel),
                    typeof(TaggedOltDestLabel),
                    typeof(TaggedOltDomainLabel),
                    typeof(TaggedOltLabel),
                    typeof(TaggedOltLinkLabel),
                    typeof(TaggedOltPathLabel),
                    typeof(TaggedOltPortLabel),
                    typeof(TaggedOltQueueLabel),
                    typeof(TaggedOnuLabel),
                    typeof(TaggedOnuLinkLabel),
                    typeof(TaggedOnuLinkQueueLabel),
                    typeof(TaggedOnuPortLabel),
                    typeof(TaggedOnuPortQueueLabel),
                    typeof(WellKnownOui),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups thirty-seven ids, including 0, the smallest id in any list here, with five custom
        /// types.
        /// </summary>
        private class NetworkParamsCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "NetworkParams"; } }
            public string LongName { get { return "Network Params"; } }
            public string Description { get { return ""; } }
            public IEnumerable<ushort> GetMessages()
            {
                // Thirty-seven ids starting 0, 1, 2, 3, 6 and ending at 646. None is at or above
                // 32768.
                return new ushort[]
                {
                    0, 1, 2, 3, 6, 130, 131, 163, 164, 329,
                    358, 359, 364, 365, 366, 367, 368, 369, 474, 475,
                    476, 477, 543, 544, 545, 571, 572, 578, 579, 628,
                    629, 632, 633, 634, 635, 636, 646,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Five entries: discovery, ACL and switching options, and the two optical sleep
                // types.
                return new Type[]
                {
                    typeof(DiscoveryProcess),
                    typeof(OltAclOptions),
                    typeof(OltSwitchingMiscOptions),
                    typeof(OpticalSleepFlags),
                    typeof(OpticalSleepReport),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups twenty-two ids with twenty-seven types for laser info, diagnostics, I2C and GPIO.
        /// </summary>
        private class OltLowLevelCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "OltLowLevel"; } }
            public string LongName { get { return "OLT Low Level"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Twenty-two ids, beginning with the run 70 to 78. The two at or above 32768 are
                // 32772 and 32774.
                return new ushort[]
                {
                    70, 71, 72, 73, 74, 75, 76, 77, 78, 108,
                    222, 288, 289, 434, 450, 451, 452, 453, 454, 528,
                    32772, 32774,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Twenty-seven entries. The OltI2CActionSet* types come in request and response
                // pairs for Base, Read, Unknown and Write, and both halves of each pair are
                // listed.
                return new Type[]
                {
                    typeof(LaserInfoCompatibility),
                    typeof(LaserInfoConnector),
                    typeof(LaserInfoDiagMonitoringType),
                    typeof(LaserInfoEnhancedOptions),
                    typeof(LaserInfoExtTransceiverType),
                    typeof(LaserInfoOptions),
                    typeof(LaserInfoRateIdentifier),
                    typeof(LaserInfoSerialEncoding),
                    typeof(LaserInfoSff8472Compliance),
                    typeof(LaserInfoTransceiverType),
                    typeof(OltDiagnosticRequestSingle),
                    typeof(OltDiagnosticResultSingle),
                    typeof(OltDiagnosticTestType),
                    typeof(OltGpioPurpose),
                    typeof(OltI2CActionSetBaseRequest),
                    typeof(OltI2CActionSetBaseResponse),
                    typeof(OltI2CActionSetReadRequest),
                    typeof(OltI2CActionSetReadResponse),
                    typeof(OltI2CActionSetUnknownRequest),
                    typeof(OltI2CActionSetUnknownResponse),
                    typeof(OltI2CActionSetWriteRequest),
                    typeof(OltI2CActionSetWriteResponse),
                    typeof(OltI2CActionType),
                    typeof(OltLegacyGpioDir),
                    typeof(OltOpticalHardwareType),
                    typeof(OltOpticalMonitoringParams),
                    typeof(OltOpticalRunMode),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups thirty-seven ids with fourteen types covering MPCP gates, OAM extension sets and
        /// OLT info.
        /// </summary>
        private class OltManagementCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "OltManagement"; } }
            public string LongName { get { return "OLT Management"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Thirty-seven ids ending with 32768, which is 2 to the 15th, the smallest value
                // with the top bit of a 16-bit id set. It fits ushort but would not fit a signed
                // short.
                return new ushort[]
                {
                    7, 8, 9, 10, 12, 13, 168, 260, 261, 262,
                    263, 275, 301, 302, 390, 391, 413, 414, 435, 436,
                    459, 460, 531, 532, 538, 539, 647, 648, 649, 650,
                    651, 652, 653, 654, 690, 691, 32768,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Fourteen entries. Both OamExtensionSetInfo and OamExtensionSetInfoTrimmed are
                // listed, as are OltMessageOption and its response type.
                return new Type[]
                {
                    typeof(AutoMsgGenerationEntry),
                    typeof(LinkLlid),
                    typeof(MpcpGateInfo),
                    typeof(MpcpRegGateFlag),
                    typeof(MpcpRegGateMode),
                    typeof(OamExtensionSetInfo),
                    typeof(OamExtensionSetInfoTrimmed),
                    typeof(OamExtensionSetPrecedenceRecord),
                    typeof(OamExtensionSetState),
                    typeof(OamExtensionSetType),
                    typeof(OltFieldSelector),
                    typeof(OltInfo),
                    typeof(OltMessageOption),
                    typeof(OltMessageOptionResponse),
                };
            }

            #endregion
        }

        /// <summary>
        /// Has fourteen message ids but no custom types, like ClockTransportCategory.
        /// </summary>
        private class OnuLowLevelCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "OnuLowLevel"; } }
            public string LongName { get { return "ONU Low Level"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Fourteen ids: mostly pairs such as 91 and 92 or 143 and 144, followed by 303,
                // 304, 428 and 558. None is at or above 32768.
                return new ushort[]
                {
                    91, 92, 93, 94, 98, 99, 102, 103, 143, 144,
                    303, 304, 428, 558,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Returns an empty array rather than null, so enumeration simply produces nothing.
                return new Type[]
                {
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups twenty-eight ids with twenty-one types for ONU info extensions, TLVs and link
        /// information.
        /// </summary>
        private class OnuManagementCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "OnuManagement"; } }
            public string LongName { get { return "ONU Management"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Twenty-eight ids. The three at or above 32768 are 32770, 32793 and 32811; the
                // rest run from 16 to 694.
                return new ushort[]
                {
                    16, 17, 18, 19, 68, 69, 83, 87, 88, 118,
                    119, 136, 146, 147, 151, 152, 153, 154, 155, 156,
                    169, 363, 573, 574, 694, 32770, 32793, 32811,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {

                // Twenty-one entries. Legacy and current forms of the info TLV and extension types
                // are listed separately, and each per-vendor TLV variant has its own line next to
                // the Unknown fallbacks.
                return new Type[]
                {
                    typeof(LegacyLinkInformationBase),
                    typeof(LegacyOnuInfoExtension),
                    typeof(LegacyOnuInfoExtensions),
                    typeof(LegacyOnuInfoExtensionIxnedex),
                    typeof(LegacyOnuInfoTlv),
                    typeof(LegacyOnuInfoTlvTelbezo),
                    typeof(LegacyOnuInfoTlvUnknown),
                    typeof(LinkInformationBase),
                    typeof(OltLinkInfo),
                    typeof(OnuFieldSelector),
                    typeof(OnuInfoExtensionUnknown),
                    typeof(OnuInfoTlv),
                    typeof(OnuInfoTlvTelbezo),
                    typeof(OnuInfoTlvVelbenex),
                    typeof(OnuInfoTlvKt),
                    typeof(OnuInfoTlvLorretor),
                    typeof(OnuInfoTlvTek),
                    typeof(OnuInfoTlvUnknown),
                    typeof(OnuQueueConfigGroup),
                    typeof(OnuReportingFormats),
                    typeof(OnuVendorTypes),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups seven ids with five PassThrough* types. Its name gets no special handling
        /// anywhere in this class.
        /// </summary>
        private class OrphanCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Orphan"; } }
            public string LongName { get { return "Orphan"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Seven ids: 238, 239, the run 242 to 245, and 248.
                return new ushort[]
                {
                    238, 239, 242, 243, 244, 245, 248,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Five entries, all PassThrough* types: action, override, parameters, and two
                // statistics types.
                return new Type[]
                {
                    typeof(PassThroughAction),
                    typeof(PassThroughOverride),
                    typeof(PassThroughParams),
                    typeof(PassThroughStatsParams),
                    typeof(PassThroughStatsVlan),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups fifteen ids with eleven types for port speed, FEC, MDI, priority mapping and
        /// mitigation modes.
        /// </summary>
        private class PortManagementCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "PortManagement"; } }
            public string LongName { get { return "Port Management"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Fifteen ids. 32808 is the only one at or above 32768.
                return new ushort[]
                {
                    14, 15, 21, 22, 23, 24, 128, 129, 197, 198,
                    199, 200, 581, 582, 32808,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Eleven entries, ranging from EponSpeeds and PortSpeed to the OnuPri*, OnuPort*
                // and OnuMinMaxPri priority types.
                return new Type[]
                {
                    typeof(EponSpeeds),
                    typeof(FecMode),
                    typeof(MdiMode),
                    typeof(OnuAutoNegoCaps),
                    typeof(OnuMinMaxPri),
                    typeof(OnuPortCosTable),
                    typeof(OnuPortPriMapping),
                    typeof(OnuPriAndQueue),
                    typeof(OnuPriType),
                    typeof(PortSpeed),
                    typeof(RamanMitigationMode),
                };
            }

            #endregion
        }

        /// <summary>
        /// ShortName and LongName are both Pppoe. This category has seventeen ids and four types.
        /// </summary>
        private class PppoeCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Pppoe"; } }
            public string LongName { get { return "Pppoe"; } }
            public string Description { get { return ""; } }
            
            public IEnumerable<ushort> GetMessages()
            {
                // Seventeen ids. Four are at or above 32768: 32785, 32786, 32800 and 32801.
                return new ushort[]
                {
                    254, 255, 256, 257, 258, 259, 510, 511, 512, 513,
                    514, 515, 560, 32785, 32786, 32800, 32801,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Four entries. Legacy and current PPPoE entry and mode types are listed side by
                // side.
                return new Type[]
                {
                    typeof(DestPppoeEntry),
                    typeof(OltLegacyPppoeEntry),
                    typeof(OltLegacyPppoeMode),
                    typeof(OltPppoeMode),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups fourteen ids with eight types for protection switching state, capabilities,
        /// reasons and holdover.
        /// </summary>
        private class ProtectionSwitchingCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "ProtectionSwitching"; } }
            public string LongName { get { return "Protection Switching"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Fourteen ids. The three at or above 32768 are 32806, 32807 and 32810.
                return new ushort[]
                {
                    550, 551, 552, 561, 562, 563, 637, 638, 639, 640,
                    662, 32806, 32807, 32810,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Eight entries, including flag types for holdover, EPON port and ONU state, and
                // the static registration protection pair.
                return new Type[]
                {
                    typeof(HoldoverFlags),
                    typeof(OltEponPortProtectionSwitchingFlags),
                    typeof(OnuPSStateFlags),
                    typeof(PSCaps),
                    typeof(PSReason),
                    typeof(PSState),
                    typeof(StaticRegistrationProtectionOptions),
                    typeof(StaticRegistrationProtectionState),
                };
            }

            #endregion
        }

        /// <summary>
        /// Seven ids and five OnuRstp* types. ShortName and LongName are the same.
        /// </summary>
        private class RstpCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Rstp"; } }
            public string LongName { get { return "Rstp"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Seven ids: 194 to 196, 240, 241, 249 and 441.
                return new ushort[]
                {
                    194, 195, 196, 240, 241, 249, 441,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {

                // Five entries: bridge mode, control port, port state, and the status parameter
                // and status port types.
                return new Type[]
                {
                    typeof(OnuRstpBridgeMode),
                    typeof(OnuRstpControlPort),
                    typeof(OnuRstpPortState),
                    typeof(OnuRstpStatusParam),
                    typeof(OnuRstpStatusPort),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups eight ids with one custom type, EncryptMode.
        /// </summary>
        private class SecurityCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Security"; } }
            public string LongName { get { return "Security"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Eight ids. 32771 and 32773 are the two at or above 32768.
                return new ushort[]
                {
                    27, 139, 140, 392, 393, 394, 32771, 32773,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]
                {
                    typeof(EncryptMode),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups twenty ids, none at or above 32768, with six bandwidth and SLA parameter types.
        /// </summary>
        private class SlaControlCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "SlaControl"; } }
            public string LongName { get { return "Sla Control"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Twenty ids from 104 to 631, including the run 350 to 355.
                return new ushort[]
                {
                    104, 105, 350, 351, 352, 353, 354, 355, 370, 371,
                    383, 384, 387, 396, 397, 398, 411, 412, 630, 631,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Six entries: the aggregate bandwidth types and the DBA, queue and shaper
                // parameter types.
                return new Type[]
                {
                    typeof(AggregateBandwidthParams),
                    typeof(AggregateServiceClass),
                    typeof(SlaDbaOptions),
                    typeof(SlaDbaParams),
                    typeof(SlaQueueParams),
                    typeof(SlaShaperParams),
                };
            }

            #endregion
        }

        /// <summary>
        /// Lists only three ids but forty-eight types, the widest gap between the two lists in this
        /// file.
        /// </summary>
        private class StatisticsCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Statistics"; } }
            public string LongName { get { return "Statistics"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Three ids: 134, 135 and 312.
                return new ushort[]
                {
                    134, 135, 312,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Forty-eight entries. Every StatElem* type except StatElemBase and
                // StatElemUnknown has a Stat* type with the same suffix in this list, such as
                // StatElemNniRx and StatNniRx, so adding one half of a pair usually means adding
                // the other.
                return new Type[]
                {
                    typeof(StatAppCapture),
                    typeof(StatDos),
                    typeof(StatElemAppCapture),
                    typeof(StatElemBase),
                    typeof(StatElemDos),
                    typeof(StatElemEponLifRx),
                    typeof(StatElemEponLifTx),
                    typeof(StatElemEponMacRx),
                    typeof(StatElemEponMacTx),
                    typeof(StatElemIgmpDomain),
                    typeof(StatElemIgmpGlobal),
                    typeof(StatElemLinkRx),
                    typeof(StatElemLinkTx),
                    typeof(StatElemLueUser),
                    typeof(StatElemNniRx),
                    typeof(StatElemNniTx),
                    typeof(StatElemOltQueue),
                    typeof(StatElemOnuEponRx),
                    typeof(StatElemOnuEponTx),
                    typeof(StatElemOnuLinkRx),
                    typeof(StatElemOnuLinkTx),
                    typeof(StatElemOnuQueue),
                    typeof(StatElemUniRx),
                    typeof(StatElemUniTx),
                    typeof(StatElemUnknown),
                    typeof(StatEponLifRx),
                    typeof(StatEponLifTx),
                    typeof(StatEponMacRx),
                    typeof(StatEponMacTx),
                    typeof(StatFlags),
                    typeof(StatGroup),
                    typeof(StatId),
                    typeof(StatIgmpDomain),
                    typeof(StatIgmpGlobal),
                    typeof(StatisticValue),
                    typeof(StatLinkRx),
                    typeof(StatLinkTx),
                    typeof(StatLueUser),
                    typeof(StatNniRx),
                    typeof(StatNniTx),
                    typeof(StatOltQueue),
                    typeof(StatOnuEponRx),
                    typeof(StatOnuEponTx),
                    typeof(StatOnuLinkRx),
                    typeof(StatOnuLinkTx),
                    typeof(StatOnuQueue),
                    typeof(StatUniRx),
                    typeof(StatUniTx),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups eight ids with ten ONU shaping, rate and port-VLAN types.
        /// </summary>
        private class SwitchProvisioningCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "SwitchProvisioning"; } }
            public string LongName { get { return "Switch Provisioning"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Eight ids: the run 201 to 206, then 575 and 576.
                return new ushort[]
                {
                    201, 202, 203, 204, 205, 206, 575, 576,
                };
            }

            public IEnumerable<Type> GetCustomTypes()
            {
                // Ten entries: egress shaping, ingress rate, the OnuPortVlan* types, rate units,
                // scheduling algorithm and traffic type.
                return new Type[]
                {
                    typeof(OnuEgressShaper),
                    typeof(OnuEgressShapingParams),
                    typeof(OnuIngressRateLevel),
                    typeof(OnuPortVlanMod),
                    typeof(OnuPortVlanOptions),
                    typeof(OnuPortVlanPolicy),
                    typeof(OnuPortVlanSingle),
                    typeof(OnuRateUnits),
                    typeof(OnuSchedAlgorithm),
                    typeof(OnuTrafficType),
                };
            }

            #endregion
        }

        /// <summary>
        /// Groups seven ids with eight TFTP session types. ShortName and LongName are both Tftp.
        /// </summary>
        private class TftpCategory : ICategory, IDescribed
        {
            #region ICategory Members
            public string ShortName { get { return "Tftp"; } }
            public string LongName { get { return "Tftp"; } }
            public string Description { get { return ""; } }

            public IEnumerable<ushort> GetMessages()
            {
                // Seven ids: 11, 20, and the run 553 to 557.
                return new ushort[]
                {
                    11, 20, 553, 554, 555, 556, 557,
                };
            }

            /// <summary>
            /// The TELBEZO session options type is listed under Telbezo, not here, even though the other
            /// session option types are in this list.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // Eight entries: device status, status code and session type, plus the
                // session-options hierarchy with its Base, None and Unknown types and two
                // device-specific variants.
                return new Type[]
                {
                    typeof(TftpSessionDeviceStatus),
                    typeof(TftpSessionOptionsBase),
                    typeof(TftpSessionOptionsNone),
                    typeof(TftpSessionOptionsIxnedexOlt),
                    typeof(TftpSessionOptionsIxnedexOnu),
                    typeof(TftpSessionOptionsUnknown),
                    typeof(TftpSessionStatusCode),
                    typeof(TftpSessionType),
                };
            }
            #endregion
        }
        #endregion
    }
}
