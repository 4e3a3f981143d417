/*
 * Publishes a fixed catalogue of two message categories. Callers see each one as an ICategory that
 * reports a short name, a long name, a description, a list of ushort message codes and a list of
 * structure types. A caller reads Categories.Telbezo or Categories.Misc, which return objects
 * built once by static field initialisers, and then calls GetMessages or GetCustomTypes on them;
 * both methods build new arrays on each call. The only shared state is those two static fields,
 * and no call order is needed, since type initialisation finishes before either property returns.
 * Only the Misc category returns message codes.
 */
namespace Ixnedex.Host.Messages.Oam
{
    using System;
    using System.Collections.Generic;

    using Ixnedex.Host.Messages.Oam.Structures;
    using Ixnedex.Host.MessageFramework;
    using System.Collections;


    /// <summary>
    /// Holds the two categories as shared static instances, reached only through the Telbezo and Misc
    /// properties. Callers depend on the ICategory interface, while the concrete category classes
    /// stay private to this class.
    /// </summary>
    public class Categories
    {
        #region Constructors

        /// <summary>
        /// The private constructor stops code outside this class from creating instances, so the
        /// catalogue can only be reached through the static members.
        /// </summary>
        private Categories() 
        {
            //not needed
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns the shared Telbezo category instance. The value is never null, because the field is
        /// set by its initialiser before any static member can be used.
        /// </summary>
        public static ICategory Telbezo
        {
            // The getter does no lazy creation or locking of its own. The runtime runs the type
            // initialiser once, even when several threads reach Categories at the same moment, so
            // every thread receives the same object. The result is typed as ICategory, and the
            // private TelbezoCategory class cannot be named outside Categories. The object also
            // implements IDescribed, though, so a caller that tests it with is or as against
            // IDescribed will succeed and can use it through that interface too.
            get { return Categories.telbezo; }
        }

        /// <summary>
        /// Returns the shared Misc category instance. The value is never null, because the field is
        /// initialised together with the type.
        /// </summary>
        public static ICategory Misc
        {
            // Misc and Telbezo return two distinct objects. A reference comparison between
            // Categories.Misc and Categories.Telbezo is therefore false, while repeated reads of
            // Misc compare equal by reference, so a caller can tell the categories apart by
            // identity as well as by name. Static initialisers run in the order the fields are
            // written, telbezo before misc. Neither nested class reads the other field while being
            // constructed, so swapping the two declarations would not change what either property
            // returns.
            get { return Categories.misc; }
        }

        #endregion Properties



        /// <summary>
        /// The instance is created once, when the Categories type is first initialised, and the Telbezo
        /// property always hands out this same object. Because the field is not readonly,
        /// reassigning it inside this class would change what every later caller of Telbezo sees.
        /// </summary>
        private static TelbezoCategory telbezo = new TelbezoCategory();

        /// <summary>
        /// Implements both ICategory and IDescribed, so the same object supplies the names, the
        /// description, the message codes and the custom types.
        /// </summary>
        private class TelbezoCategory
            : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// The short name and the long name return the same text, so a consumer that shows
            /// either one sees an identical label.
            /// </summary>
            public string ShortName
            {
                // A string literal is interned, so every call returns the same string instance
                // without allocating. LongName uses the same literal, so ShortName == LongName is
                // true for this category, and object.ReferenceEquals on the two results is also
                // true. That does not hold for the Misc category, whose two names differ, so code
                // must not assume the names match in general.
                get { return "Telbezo"; }
            }

            /// <summary>
            /// This value is kept equal to ShortName only because the same literal is written
            /// twice. Nothing ties the two getters together, so editing one leaves the other at
            /// "Telbezo", and from then on the two labels would no longer match.
            /// </summary>
            public string LongName
            {
                // Matching is exact unless the caller chooses a case-insensitive comparer. With
                // the default ordinal string equality, "telbezo" or "TELBEZO" does not match the
                // value returned here, and neither does the text with surrounding spaces.
                get { return "Telbezo"; }
            }

            /// <summary>
            /// Always returns an empty string rather than null, so callers can use the value
            /// without a null check.
            /// </summary>
            public string Description
            {
                // The empty literal equals string.Empty. Tests such as Description.Length == 0 or
                // string.IsNullOrEmpty(Description) therefore report true for this category and
                // false for Misc, whose description is 28 characters long. Code that shows a
                // description only when one is present would show nothing for this category.
                get { return ""; }
            }

            /// <summary>
            /// Each call allocates and returns a new empty array, so callers get an empty sequence
            /// rather than null. Enumerating it yields nothing, and this category contributes no
            /// message codes, only the data types listed in GetCustomTypes.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // The object behind the IEnumerable<ushort> is a ushort array of length 0. Count()
                // returns 0, a foreach runs no iterations, First() throws
                // InvalidOperationException and FirstOrDefault() returns 0. A caller that casts
                // the result back to ushort[] can read its Length. Because the array is new on
                // each call, nothing the caller does to it reaches the category or other callers.
                return new ushort[] {};
            }

            /// <summary>
            /// The returned types are the data structures this category declares for the catalogue.
            /// The list is rebuilt on every call, so changing one caller's copy has no effect on
            /// others. The order follows the type names alphabetically, which keeps additions easy
            /// to place but carries no other meaning that the shown code relies on.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // The list holds 25 types. Twenty-one of them begin TelbezoOnuClassifClause,
                // including one Base and one Unknown entry. They are followed by
                // TelbezoOnuClassifField, TelbezoOnuClassifOperator,
                // TelbezoOnuPowerSupplyControlType and TelbezoRuleOperator. Each typeof is
                // resolved when the code is compiled, so renaming or removing any of these types
                // breaks the build rather than failing at run time. None of these 25 types appears
                // in the Misc list, so each one currently belongs to exactly one category. The
                // trailing comma after the last entry is legal and lets an entry be appended
                // without editing the line above.
                return new Type[]
                {
                    typeof (TelbezoOnuClassifClauseBase),
                    typeof (TelbezoOnuClassifClauseDa),
                    typeof (TelbezoOnuClassifClauseDestIp),
                    typeof (TelbezoOnuClassifClauseDestPort),
                    typeof (TelbezoOnuClassifClauseDstIpv6),
                    typeof (TelbezoOnuClassifClauseDstIpv6Pre),
                    typeof (TelbezoOnuClassifClauseEthType),
                    typeof (TelbezoOnuClassifClauseIpFlowLabel),
                    typeof (TelbezoOnuClassifClauseIpPrec),
                    typeof (TelbezoOnuClassifClauseIpTos),
                    typeof (TelbezoOnuClassifClauseIpType),
                    typeof (TelbezoOnuClassifClauseIpVer),
                    typeof (TelbezoOnuClassifClauseNxtHdr),
                    typeof (TelbezoOnuClassifClauseSa),
                    typeof (TelbezoOnuClassifClauseSourceIp),
                    typeof (TelbezoOnuClassifClauseSourcePort),
                    typeof (TelbezoOnuClassifClauseSrcIpv6),
                    typeof (TelbezoOnuClassifClauseSrcIpv6Pre),
                    typeof (TelbezoOnuClassifClauseUnknown),
                    typeof (TelbezoOnuClassifClauseVlanId),
                    typeof (TelbezoOnuClassifClauseVlanPri),
                    typeof (TelbezoOnuClassifField),
                    typeof (TelbezoOnuClassifOperator),
                    typeof (TelbezoOnuPowerSupplyControlType),
                    typeof (TelbezoRuleOperator),
                };
            }

            #endregion ICategory Members
        } // private class TelbezoCategory


        /// <summary>
        /// The instance is created once, when the Categories type is first initialised, and the
        /// Misc property always returns this same object. The field is not readonly, so an
        /// assignment inside this class would swap the category for all later callers.
        /// </summary>
        private static MiscCategory misc = new MiscCategory();

        /// <summary>
        /// This is the category that carries message codes. It also lists the bulk of the structure
        /// types, covering the Telbezo, Tek, Lorretor, Info, LinkEvent, Var and OamPdu families.
        /// </summary>
        private class MiscCategory
            : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// The short name used to identify this category alongside Telbezo.
            /// </summary>
            public string ShortName
            {
                // Unlike the Telbezo category, this one gives different text for its two names.
                // ShortName returns the four-character "Misc", while LongName returns
                // "Miscellanious". Code that uses one name for display and the other for lookup
                // will therefore see different strings for this category, and a lookup keyed on
                // "Misc" matches ShortName only.
                get { return "Misc"; }
            }

            /// <summary>
            /// The long name spells out the short name and is returned exactly as written, so any
            /// text matching against it must use the same spelling.
            /// </summary>
            public string LongName
            {
                // The description below begins with this same text followed by " types/messages",
                // so Description.StartsWith(LongName) is true. The two are separate literals, and
                // that relationship holds only while both are edited together. Its 13 characters
                // also make up the first 13 of the 28-character description.
                get { return "Miscellanious"; }
            }

            /// <summary>
            /// Returned as a fixed string, and it is never empty or null.
            /// </summary>
            public string Description
            {
                // The text is 28 characters long: the 13 of the long name, one space and the 14 of
                // "types/messages". Of the two categories, this is the only one with a non-empty
                // description, because Telbezo's is the empty string.
                get { return "Miscellanious types/messages"; }
            }

            /// <summary>
            /// The codes are ushort values, so each must lie in 0 to 65535; 32774 and 32787 fit
            /// only because the type is unsigned, and as a short they would overflow. A fresh array
            /// is built on every call, so a caller that changes the returned array does not affect
            /// later calls. Nothing here checks for duplicates, so a code added twice would be
            /// returned twice.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // Each literal is an int constant that the compiler converts to ushort because its
                // value is known and in range. A literal above 65535 or below 0 would be rejected
                // at compile time rather than wrapped. The five codes are written in ascending
                // order, 74, 264, 265, 32774, 32787, but the method does not sort them, so a new
                // code keeps whatever position it is typed in. Telbezo's GetMessages returns
                // nothing, so these are the only message codes either category reports, and no
                // code is currently claimed by both.
                return new ushort[] {
                    74, 
                    264,
                    265, 
                    32774,
                    32787,
                };
            }

            /// <summary>
            /// A fresh Type array is built on every call, so each caller receives its own instance.
            /// The list holds abstract-looking Base types, their concrete variants and the matching
            /// Unknown types side by side. A type listed here and also under Telbezo.GetCustomTypes
            /// would appear in both categories, and this method does nothing to prevent that.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // Unlike Telbezo's list, this one is ordered in blocks rather than alphabetically
                // as a whole. First come the Telbezo-prefixed types sorted by name, then the Info,
                // LinkEvent, LocalRemoteInfo, Oam and OrganizationSpecific types, then the
                // Lorretor types, ProtocolType, RemoteLoopbackCommand and SlowProtocolSubtype.
                // Next come the Tek and Beltara types, interleaved by the rest of the name
                // (TekActionValueDeleteRule, BeltaraActionValueEraseNvs,
                // TekActionValueGetIgmpConfig). The Var and VendorExtendedOam types and
                // WellKnownOui come last. Search for an entry by its full name, not by where it
                // should sort. None of these types is in Telbezo's list.
                return new Type[]
                       {
                           typeof (TelbezoActionValueAutoAdminControl),
                           typeof (TelbezoActionValueAutoRenegotiate),
                           typeof (TelbezoActionValueBase),
                           typeof (TelbezoActionValuePhyAdminControl),
                           typeof (TelbezoActionValueUnknown),
                           typeof (TelbezoActivation),
                           typeof (TelbezoAttributeValueAutoNegAdminState),
                           typeof (TelbezoAttributeValueAutoNegAdvertisedTechAbility),
                           typeof (TelbezoAttributeValueAutoNegLocalTechAbility),
                           typeof (TelbezoAttributeValueBase),
                           typeof (TelbezoAttributeValueFecAbility),
                           typeof (TelbezoAttributeValueFecMode),
                           typeof (TelbezoAttributeValuePhyAdminState),
                           typeof (TelbezoAttributeValueUnknown),
                           typeof (TelbezoBranch),
                           typeof (TelbezoChurningOpCode),
                           typeof (TelbezoChurningProvBase),
                           typeof (TelbezoChurningProvNewChurningKey),
                           typeof (TelbezoChurningProvNewKeyRequest),
                           typeof (TelbezoChurningProvUnknown),
                           typeof (TelbezoClassificationOperation),
                           typeof (TelbezoDbaOpCode),
                           typeof (TelbezoDbaProvBase),
                           typeof (TelbezoDbaProvGetRequest),
                           typeof (TelbezoDbaProvGetResponse),
                           typeof (TelbezoDbaProvSetRequest),
                           typeof (TelbezoDbaProvSetResponse),
                           typeof (TelbezoDbaProvUnknown),
                           typeof (TelbezoEmptyVarContainerAction),
                           typeof (TelbezoEmptyVarContainerAttribute),
                           typeof (TelbezoEmptyVarContainerBase),
                           typeof (TelbezoEmptyVarContainerEnd),
                           typeof (TelbezoEmptyVarContainerExtAction),
                           typeof (TelbezoEmptyVarContainerExtAttribute),
                           typeof (TelbezoEmptyVarContainerManagementObject),
                           typeof (TelbezoEmptyVarContainerOldManagementObject),
                           typeof (TelbezoEmptyVarContainerUnknown),
                           typeof (TelbezoEnabledState),
                           typeof (TelbezoEthPortPolicingConfigBase),
                           typeof (TelbezoEthPortPolicingConfigDisabled),
                           typeof (TelbezoEthPortPolicingConfigEnabled),
                           typeof (TelbezoEthPortPolicingEnable),
                           typeof (TelbezoExtActionValueBase),
                           typeof (TelbezoExtActionValueFastLeaveAdminControl),
                           typeof (TelbezoExtActionValueMultiLlidAdminControl),
                           typeof (TelbezoExtActionValueResetCard),
                           typeof (TelbezoExtActionValueResetOnu),
                           typeof (TelbezoExtActionValueUnknown),
                           typeof (TelbezoExtAttributeValueActivePonIFAdmin),
                           typeof (TelbezoExtAttributeValueAlarmAdminState),
                           typeof (TelbezoExtAttributeValueAlarmThreshold),
                           typeof (TelbezoExtAttributeValueBase),
                           typeof (TelbezoExtAttributeValueChipsetID),
                           typeof (TelbezoExtAttributeValueClassificationAndMarking),
                           typeof (TelbezoExtAttributeValueE1Port),
                           typeof (TelbezoExtAttributeValueEnd),
                           typeof (TelbezoExtAttributeValueEthLinkState),
                           typeof (TelbezoExtAttributeValueEthPortDownRateLimiting),
                           typeof (TelbezoExtAttributeValueEthPortPause),
                           typeof (TelbezoExtAttributeValueEthPortPolicing),
                           typeof (TelbezoExtAttributeValueFastLeaveAbility),
                           typeof (TelbezoExtAttributeValueFastLeaveAdminState),
                           typeof (TelbezoExtAttributeValueFaxModemConfiguration),
                           typeof (TelbezoExtAttributeValueFirmwareVersion),
                           typeof (TelbezoExtAttributeValueGroupMax),
                           typeof (TelbezoExtAttributeValueH248IadOperationStatus),
                           typeof (TelbezoExtAttributeValueH248Parameters),
                           typeof (TelbezoExtAttributeValueH248RtpTidConfiguration),
                           typeof (TelbezoExtAttributeValueH248RtpTidInformation),
                           typeof (TelbezoExtAttributeValueH248UserTidInformation),
                           typeof (TelbezoExtAttributeValueHoldoverConfig),
                           typeof (TelbezoExtAttributeValueIadInformation),
                           typeof (TelbezoExtAttributeValueIadOperation),
                           typeof (TelbezoExtAttributeValueLlidQueueConfig),
                           typeof (TelbezoExtAttributeValueMulticastControl),
                           typeof (TelbezoExtAttributeValueMulticastSwitch),
                           typeof (TelbezoExtAttributeValueMulticastTagOperation),
                           typeof (TelbezoExtAttributeValueMulticastVlan),
                           typeof (TelbezoExtAttributeValueMxuManageGlobalParameter),
                           typeof (TelbezoExtAttributeValueMxuManageSnmpParameter),
                           typeof (TelbezoExtAttributeValueOnuCapabilities1),
                           typeof (TelbezoExtAttributeValueOnuCapabilities2),
                           typeof (TelbezoExtAttributeValueOnuCapabilities3),
                           typeof (TelbezoExtAttributeValueOnuSerialNumber),
                           typeof (TelbezoExtAttributeValueOpticalTransceiverDiagnosis),
                           typeof (TelbezoExtAttributeValuePortLoopDetect),
                           typeof (TelbezoExtAttributeValuePotsStatus),
                           typeof (TelbezoExtAttributeValueServiceSla),
                           typeof (TelbezoExtAttributeValueSipDigitMap),
                           typeof (TelbezoExtAttributeValueSipParameters),
                           typeof (TelbezoExtAttributeValueSipUserParameters),
                           typeof (TelbezoExtAttributeValueUnknown),
                           typeof (TelbezoExtAttributeValueVlan),
                           typeof (TelbezoExtAttributeValueVoipGlobalParameters),
                           typeof (TelbezoExtAttributeValueVoipPort),
                           typeof (TelbezoFecState),
                           typeof (TelbezoFecSupport),
                           typeof (TelbezoFieldSelect),
                           typeof (TelbezoH248HeartbeatMode),
                           typeof (TelbezoH248RegMode),
                           typeof (TelbezoIadOperation),
                           typeof (TelbezoIadOperationStatus),
                           typeof (TelbezoIadPortCodecMode),
                           typeof (TelbezoIadPortServiceState),
                           typeof (TelbezoIadPortStatus),
                           typeof (TelbezoIptvVlanEntry),
                           typeof (TelbezoLeafExtAction),
                           typeof (TelbezoLeafExtAttribute),
                           typeof (TelbezoLeafManagementObject),
                           typeof (TelbezoLeafOldManagementObject),
                           typeof (TelbezoManagementObjectBase),
                           typeof (TelbezoManagementObjectCard),
                           typeof (TelbezoManagementObjectLlid),
                           typeof (TelbezoManagementObjectPonIF),
                           typeof (TelbezoManagementObjectPort),
                           typeof (TelbezoManagementObjectUnknown),
                           typeof (TelbezoMulticastControlAction),
                           typeof (TelbezoMulticastControlBase),
                           typeof (TelbezoMulticastControlEntryGdaIPPlusMcastVlanID),
                           typeof (TelbezoMulticastControlEntryGdaIPv6PlusMcastVlanID),
                           typeof (TelbezoMulticastControlEntryGdaMacOnly),
                           typeof (TelbezoMulticastControlEntryGdaMacPlusIPSA),
                           typeof (TelbezoMulticastControlEntryGdaMacPlusVlanID),
                           typeof (TelbezoMulticastControlGdaIPPlusMcastVlanID),
                           typeof (TelbezoMulticastControlGdaIPv6PlusMcastVlanID),
                           typeof (TelbezoMulticastControlGdaMacOnly),
                           typeof (TelbezoMulticastControlGdaMacPlusIPSA),
                           typeof (TelbezoMulticastControlGdaMacPlusVlanID),
                           typeof (TelbezoMulticastControlType),
                           typeof (TelbezoMulticastControlUnknown),
                           typeof (TelbezoMulticastSwitchMode),
                           typeof (TelbezoMulticastTagMode),
                           typeof (TelbezoMulticastTagOperationBase),
                           typeof (TelbezoMulticastTagOperationDoNotStrip),
                           typeof (TelbezoMulticastTagOperationStripDataQuery),
                           typeof (TelbezoMulticastTagOperationStripDataQueryIptv),
                           typeof (TelbezoMulticastTagOperationUnknown),
                           typeof (TelbezoMulticastVlanOperation),
                           typeof (TelbezoMulticastVlanProv),
                           typeof (TelbezoMulticastVlanProvAdd),
                           typeof (TelbezoMulticastVlanProvClear),
                           typeof (TelbezoMulticastVlanProvDelete),
                           typeof (TelbezoMulticastVlanProvGet),
                           typeof (TelbezoMulticastVlanProvUnknown),
                           typeof (TelbezoMxuGlobalParamsBase),
                           typeof (TelbezoMxuGlobalParamsIPv4),
                           typeof (TelbezoMxuGlobalParamsIPv6),
                           typeof (TelbezoMxuGlobalParamsUnknown),
                           typeof (TelbezoMxuGlobalParamsWidth),
                           typeof (TelbezoMxuSnmpParamsBase),
                           typeof (TelbezoMxuSnmpParamsIPv4),
                           typeof (TelbezoMxuSnmpParamsIPv6),
                           typeof (TelbezoMxuSnmpParamsUnknown),
                           typeof (TelbezoMxuSnmpParamsWidth),
                           typeof (TelbezoOldManagementObjectBase),
                           typeof (TelbezoOldManagementObjectPort),
                           typeof (TelbezoOldManagementObjectUnknown),
                           typeof (TelbezoOnuAlarmID),
                           typeof (TelbezoOnuAuthCode),
                           typeof (TelbezoOnuDbaSchedulingScheme),
                           typeof (TelbezoOnuInterface),
                           typeof (TelbezoOnuInterfaceType),
                           typeof (TelbezoOnuLlidQueue),
                           typeof (TelbezoOnuProtectionType),
                           typeof (TelbezoOnuServiceSlaTable),
                           typeof (TelbezoOnuType),
                           typeof (TelbezoOpCode),
                           typeof (TelbezoOuiVersionPair),
                           typeof (TelbezoPortType),
                           typeof (TelbezoPppoeMode),
                           typeof (TelbezoRtpTidMode),
                           typeof (TelbezoRule),
                           typeof (TelbezoSoftwareDownloadDataType),
                           typeof (TelbezoSoftwareDownloadProvBase),
                           typeof (TelbezoSoftwareDownloadProvTftp),
                           typeof (TelbezoSoftwareDownloadProvUnknown),
                           typeof (TelbezoSupportedServices),
                           typeof (TelbezoTftpOpCode),
                           typeof (TelbezoVarContainerAction),
                           typeof (TelbezoVarContainerAttribute),
                           typeof (TelbezoVarContainerBase),
                           typeof (TelbezoVarContainerEnd),
                           typeof (TelbezoVarContainerExtAction),
                           typeof (TelbezoVarContainerExtAttribute),
                           typeof (TelbezoVarContainerManagementObject),
                           typeof (TelbezoVarContainerOldManagementObject),
                           typeof (TelbezoVarContainerUnknown),
                           typeof (TelbezoVarDescriptorAction),
                           typeof (TelbezoVarDescriptorAttribute),
                           typeof (TelbezoVarDescriptorBase),
                           typeof (TelbezoVarDescriptorEnd),
                           typeof (TelbezoVarDescriptorExtAttribute),
                           typeof (TelbezoVarDescriptorManagementObject),
                           typeof (TelbezoVarDescriptorOldManagementObject),
                           typeof (TelbezoVarDescriptorUnknown),
                           typeof (TelbezoVendorExtendedBase),
                           typeof (TelbezoVendorExtendedChurning),
                           typeof (TelbezoVendorExtendedDba),
                           typeof (TelbezoVendorExtendedGetRequest),
                           typeof (TelbezoVendorExtendedGetResponse),
                           typeof (TelbezoVendorExtendedOnuAuthentication),
                           typeof (TelbezoVendorExtendedSetRequest),
                           typeof (TelbezoVendorExtendedSetResponse),
                           typeof (TelbezoVendorExtendedSoftwareDownload),
                           typeof (TelbezoVendorExtendedUnknown),
                           typeof (TelbezoVlanAggregateTable),
                           typeof (TelbezoVlanElement),
                           typeof (TelbezoVlanMode),
                           typeof (TelbezoVlanProvAggregate),
                           typeof (TelbezoVlanProvBase),
                           typeof (TelbezoVlanProvTag),
                           typeof (TelbezoVlanProvTranslation),
                           typeof (TelbezoVlanProvTransparent),
                           typeof (TelbezoVlanProvTrunk),
                           typeof (TelbezoVlanProvUnknown),
                           typeof (TelbezoVlanTranslation),
                           typeof (TelbezoVoiceFaxModemControlMode),
                           typeof (TelbezoVoiceIPMode),
                           typeof (TelbezoVoiceT38Mode),
                           typeof (TelbezoVoiceTaggingMode),
                           typeof (TelbezoVoipProtocol),
                           typeof (InfoTlvBase),
                           typeof (InfoTlvEnd),
                           typeof (InfoTlvLocal),
                           typeof (InfoTlvOrganizationSpecific),
                           typeof (InfoTlvRemote),
                           typeof (InfoTlvType),
                           typeof (InfoTlvUnknown),
                           typeof (LinkEventTlvBase),
                           typeof (LinkEventTlvEnd),
                           typeof (LinkEventTlvOrganizationSpecific),
                           typeof (LinkEventTlvUnknown),
                           typeof (LinkEventType),
                           typeof (LocalRemoteInfo),
                           typeof (LocalRemoteInfoConfig),
                           typeof (LocalRemoteInfoState),
                           typeof (OamErrorCode),
                           typeof (OamFlags),
                           typeof (OamOpcode),
                           typeof (OamPduBase),
                           typeof (OamPduEventNotification),
                           typeof (OamPduInfo),
                           typeof (OamPduLoopbackControl),
                           typeof (OamPduOrganizationSpecific),
                           typeof (OamPduUnknown),
                           typeof (OamPduVarRequest),
                           typeof (OamPduVarResponse),
                           typeof (OrganizationSpecificInfoBase),
                           typeof (OrganizationSpecificInfoTelbezo),
                           typeof (OrganizationSpecificInfoTek),
                           typeof (OrganizationSpecificInfoUnknown),
                           typeof (OrganizationSpecificLinkEventBase),
                           typeof (OrganizationSpecificLinkEventBeltara),
                           typeof (OrganizationSpecificLinkEventUnknown),
                           typeof (LorretorErrorCode),
                           typeof (LorretorFileAck),
                           typeof (LorretorFileBase),
                           typeof (LorretorFileData),
                           typeof (LorretorFileEnd),
                           typeof (LorretorFileHead),
                           typeof (LorretorFileIndex),
                           typeof (LorretorFileOp),
                           typeof (LorretorFileUnknown),
                           typeof (LorretorOpCode),
                           typeof (LorretorVendorExtendedBase),
                           typeof (LorretorVendorExtendedFirmwareUpdate),
                           typeof (LorretorVendorExtendedUnknown),
                           typeof (ProtocolType),
                           typeof (RemoteLoopbackCommand),
                           typeof (SlowProtocolSubtype),
                           typeof (TekActionValueAddIgmpGroup),
                           typeof (TekActionValueAddRule),
                           typeof (TekActionValueBase),
                           typeof (TekActionValueClearStats),
                           typeof (TekActionValueDeleteRule),
                           typeof (BeltaraActionValueEraseNvs),
                           typeof (TekActionValueGetIgmpConfig),
                           typeof (BeltaraActionValueGetIgmpGroupInfo),
                           typeof (BeltaraActionValueGetLoadInfo),
                           typeof (BeltaraActionValueGetOamRate),
                           typeof (TekActionValueGetQueueConfig),
                           typeof (BeltaraActionValueResetOnu),
                           typeof (TekActionValueSetIgmpConfig),
                           typeof (BeltaraActionValueSetOamRate),
                           typeof (TekActionValueSetQueueConfig),
                           typeof (TekActionValueUnknown),
                           typeof (TekAlarmCode),
                           typeof (TekAlarmContext),
                           typeof (TekAttributeValueArpReplicateDest),
                           typeof (TekAttributeValueBase),
                           typeof (BeltaraAttributeValueDownBurstToll),
                           typeof (TekAttributeValueDynLearnAgeLimit),
                           typeof (TekAttributeValueDynLearningMode),
                           typeof (TekAttributeValueDynLearnTblSize),
                           typeof (TekAttributeValueDynMacTbl),
                           typeof (BeltaraAttributeValueEncryptKeyExpiryTime),
                           typeof (TekAttributeValueFecMode),
                           typeof (TekAttributeValueFloodUnknown),
                           typeof (TekAttributeValueLacpDest),
                           typeof (TekAttributeValueLearnTableMode),
                           typeof (TekAttributeValueLenErrorDiscard),
                           typeof (TekAttributeValueLinkStatThreshold),
                           typeof (TekAttributeValueLocalSwitching),
                           typeof (TekAttributeValueMinMacLimit),
                           typeof (TekAttributeValueNetworkPonMap),
                           typeof (TekAttributeValueNewDnFilterTbl),
                           typeof (TekAttributeValueNewUpFilterTbl),
                           typeof (BeltaraAttributeValueNvsScratchpad),
                           typeof (TekAttributeValueOnuAggregateLimit),
                           typeof (TekAttributeValueOnuIgmpVlan),
                           typeof (TekAttributeValuePortCapability),
                           typeof (BeltaraAttributeValuePortStatThreshold),
                           typeof (BeltaraAttributeValuePowerMonRxPower),
                           typeof (BeltaraAttributeValuePowerMonTemperature),
                           typeof (TekAttributeValuePowerMonTxBias),
                           typeof (TekAttributeValuePowerMonTxPower),
                           typeof (BeltaraAttributeValuePowerMonVcc),
                           typeof (TekAttributeValueRxBytesDelayed),
                           typeof (BeltaraAttributeValueRxBytesDropped),
                           typeof (TekAttributeValueRxDelay),
                           typeof (BeltaraAttributeValueRxDelayThreshold),
                           typeof (TekAttributeValueRxFrame1024To1518),
                           typeof (TekAttributeValueRxFrame128To255),
                           typeof (BeltaraAttributeValueRxFrame1519Plus),
                           typeof (BeltaraAttributeValueRxFrame256To511),
                           typeof (TekAttributeValueRxFrame512To1023),
                           typeof (BeltaraAttributeValueRxFrame64),
                           typeof (BeltaraAttributeValueRxFrame65To127),
                           typeof (TekAttributeValueRxFramesDropped),
                           typeof (BeltaraAttributeValueRxFrameTooShort),
                           typeof (TekAttributeValueRxUnicastFrames),
                           typeof (TekAttributeValueSleMode),
                           typeof (TekAttributeValueStdMacAlignErr),
                           typeof (TekAttributeValueStdMacBcastFramesRxOk),
                           typeof (TekAttributeValueStdMacBcastFramesTxOk),
                           typeof (BeltaraAttributeValueStdMacCtrlPauseRx),
                           typeof (BeltaraAttributeValueStdMacCtrlPauseTx),
                           typeof (TekAttributeValueStdMacEnableStatus),
                           typeof (BeltaraAttributeValueStdMacExcessiveCollisions),
                           typeof (TekAttributeValueStdMacFcsErr),
                           typeof (BeltaraAttributeValueStdMacFramesRxOk),
                           typeof (TekAttributeValueStdMacFramesTxOk),
                           typeof (TekAttributeValueStdMacFrameTooLong),
                           typeof (TekAttributeValueStdMacInRangeLenErr),
                           typeof (TekAttributeValueStdMacLateCollisions),
                           typeof (TekAttributeValueStdMacMcastFramesRxOk),
                           typeof (BeltaraAttributeValueStdMacMcastFramesTxOk),
                           typeof (BeltaraAttributeValueStdMacMultipleCollFrames),
                           typeof (TekAttributeValueStdMacOctetsRxOk),
                           typeof (BeltaraAttributeValueStdMacOctetsTxOk),
                           typeof (TekAttributeValueStdMacSingleCollFrames),
                           typeof (TekAttributeValueStdMpcpMacCtrlFramesRx),
                           typeof (TekAttributeValueStdMpcpMacCtrlFramesTx),
                           typeof (BeltaraAttributeValueStdMpcpRxGate),
                           typeof (BeltaraAttributeValueStdMpcpRxRegister),
                           typeof (TekAttributeValueStdMpcpTxRegAck),
                           typeof (BeltaraAttributeValueStdMpcpTxRegRequest),
                           typeof (BeltaraAttributeValueStdMpcpTxReport),
                           typeof (TekAttributeValueStdOamEmulCrc8Err),
                           typeof (TekAttributeValueStdOamLocalErrFrameSecsEvent),
                           typeof (TekAttributeValueStdPhySymbolErrDuringCarrier),
                           typeof (BeltaraAttributeValueTxBytesDelayed),
                           typeof (TekAttributeValueTxBytesDropped),
                           typeof (BeltaraAttributeValueTxBytesUnused),
                           typeof (TekAttributeValueTxDelay),
                           typeof (TekAttributeValueTxDelayThreshold),
                           typeof (TekAttributeValueTxFrame1024To1518),
                           typeof (TekAttributeValueTxFrame128To255),
                           typeof (BeltaraAttributeValueTxFrame1519Plus),
                           typeof (TekAttributeValueTxFrame256To511),
                           typeof (BeltaraAttributeValueTxFrame512To1023),
                           typeof (TekAttributeValueTxFrame64),
                           typeof (TekAttributeValueTxFrame65To127),
                           typeof (TekAttributeValueTxFramesDropped),
                           typeof (TekAttributeValueTxUnicastFrames),
                           typeof (BeltaraAttributeValueUnknown),
                           typeof (TekAttributeValueVlanDestinations),
                           typeof (BeltaraAttributeValueVlanEthertype),
                           typeof (TekBranch),
                           typeof (TekEmptyVarContainerAction),
                           typeof (BeltaraEmptyVarContainerAttribute),
                           typeof (TekEmptyVarContainerBase),
                           typeof (BeltaraEmptyVarContainerEnd),
                           typeof (BeltaraEmptyVarContainerNameBinding),
                           typeof (TekEmptyVarContainerUnknown),
                           typeof (TekIgmpForwardingQualifer),
                           typeof (TekIgmpSnoopingOptions),
                           typeof (TekIgmpSnoopingPortConfig),
                           typeof (TekInfoTlvBase),
                           typeof (TekInfoTlvExtensionsSupport),
                           typeof (TekInfoTlvType),
                           typeof (TekInfoTlvUnknown),
                           typeof (TekLeafAction),
                           typeof (TekLeafAttribute),
                           typeof (TekLearnTableMode),
                           typeof (TekObjectContextAllQueues),
                           typeof (TekObjectContextBase),
                           typeof (BeltaraObjectContextBridge),
                           typeof (BeltaraObjectContextBridgePort),
                           typeof (TekObjectContextLogicalLink),
                           typeof (BeltaraObjectContextNetworkSidePon),
                           typeof (TekObjectContextPort),
                           typeof (TekObjectContextUnknown),
                           typeof (BeltaraObjectContextUserSidePon),
                           typeof (TekObjectType),
                           typeof (TekOnuFieldSelect),
                           typeof (TekOnuIgmpGroupNoVid),
                           typeof (TekOnuIgmpVlan),
                           typeof (TekOnuQueueConfig),
                           typeof (TekOnuRule),
                           typeof (TekOnuRuleAction),
                           typeof (TekOnuRuleClause),
                           typeof (TekOnuRuleFlags),
                           typeof (TekOnuRuleOperator),
                           typeof (TekOpCode),
                           typeof (TekReportFormat),
                           typeof (BeltaraVarContainerAction),
                           typeof (TekVarContainerAttribute),
                           typeof (TekVarContainerBase),
                           typeof (TekVarContainerEnd),
                           typeof (BeltaraVarContainerNameBinding),
                           typeof (TekVarContainerUnknown),
                           typeof (BeltaraVarDescriptorAction),
                           typeof (TekVarDescriptorAttribute),
                           typeof (TekVarDescriptorBase),
                           typeof (TekVarDescriptorEnd),
                           typeof (TekVarDescriptorNameBinding),
                           typeof (TekVarDescriptorUnknown),
                           typeof (TekVendorExtendedBase),
                           typeof (TekVendorExtendedGetRequest),
                           typeof (TekVendorExtendedGetResponse),
                           typeof (TekVendorExtendedInfo),
                           typeof (BeltaraVendorExtendedMulticastRegister),
                           typeof (BeltaraVendorExtendedMulticastRegisterResponse),
                           typeof (BeltaraVendorExtendedSetRequest),
                           typeof (BeltaraVendorExtendedSetResponse),
                           typeof (BeltaraVendorExtendedUnknown),
                           typeof (TekVlanDestinationFlags),
                           typeof (TekVlanDestinationMapping),
                           typeof (TekVlanDestinationMatchMode),
                           typeof (VarBranch),
                           typeof (VarContainerAction),
                           typeof (VarContainerAttribute),
                           typeof (VarContainerBase),
                           typeof (VarContainerEnd),
                           typeof (VarContainerNameBinding),
                           typeof (VarContainerObject),
                           typeof (VarContainerPackage),
                           typeof (VarContainerUnknown),
                           typeof (VarDescriptorAction),
                           typeof (VarDescriptorAttribute),
                           typeof (VarDescriptorBase),
                           typeof (VarDescriptorEnd),
                           typeof (VarDescriptorNameBinding),
                           typeof (VarDescriptorObject),
                           typeof (VarDescriptorPackage),
                           typeof (VarDescriptorUnknown),
                           typeof (VarLeafAction),
                           typeof (VarLeafAttribute),
                           typeof (VarLeafNameBinding),
                           typeof (VarLeafObject),
                           typeof (VarLeafPackage),
                           typeof (VendorExtendedOamBase),
                           typeof (VendorExtendedOamTelbezo),
                           typeof (VendorExtendedOamLorretor),
                           typeof (VendorExtendedOamBeltara),
                           typeof (VendorExtendedOamUnknown),
                           typeof (WellKnownOui),
                       };
            }

            #endregion ICategory Members
        } // private class MiscCategory

    } // public class Categories

} // namespace Ixnedex.Host.Messages.Oam
