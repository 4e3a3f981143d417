/*
 * Sorts MessageIds values into three fixed sets: reserved, obsolete and the telbezoOnlyIds list.
 * Each set is a private static array built once when the class initializes. The Is checks scan
 * their own array linearly with == on the enum value, and the GetAll methods hand out those same
 * arrays. GetMaxValidMessageId is separate from the sets: it sorts every declared MessageIds value
 * and returns the one just below AutonomousMessageStart as a ushort. The three lists are never
 * cross-checked, so nothing here stops an id from being added to more than one.
 */
using System;

namespace OltMessages
{
    public static class MessageIdHelper
    {
        /// <summary>
        /// Ids looked up by IsReservedId. One entry is written as a raw number cast to MessageIds;
        /// it matches by numeric value, whether or not a named member has that value.
        /// </summary>
        private static readonly MessageIds[] reservedIds = new MessageIds[]
        {
            MessageIds.GetOnuConfiguration,
            MessageIds.DeleteOnuClassificationRule,
            MessageIds.GetSLAPriorityBlockSize,
            MessageIds.SetSLAPriorityBlockSize,
            MessageIds.GetONUPortRateControl,
            MessageIds.SetONUPortRateControl,
            MessageIds.GetOltSwitchingMode,
            MessageIds.SetOltSwitchingMode,
            MessageIds.SetOnuPpsTransportProv,
            MessageIds.TelbezoRestoreHost,
            MessageIds.StatsAlarmSet,
            MessageIds.StatsAlarmSuppression,
            MessageIds.GetStatisticSnapshot,
            MessageIds.MACDownloadEntries,
            (MessageIds)329,
            MessageIds.GetOltFecLinkMode,
            MessageIds.SetOltFecLinkMode,
            MessageIds.OltRegister,
            MessageIds.OltSetRegister,
            MessageIds.OltHeartbeat,
            MessageIds.HardwareFaultAlert,
            MessageIds.FirmwareUpdateResp,
            MessageIds.TargetedHostSetStatsSnapShot,
            MessageIds.GetSimpleDBA,
            MessageIds.SetSimpleDBA,
            MessageIds.ProvagateSimpleDBA,
            MessageIds.AutonomousBridgingAlert,
            MessageIds.AutonomousSnapshotAlert,
            MessageIds.GetLayer3OLTDHCPParameters,
            MessageIds.SetLayer3OLTDHCPParameters,
            MessageIds.Layer3GetDhcpOption82Data,
            MessageIds.GetEponRangeAlarmInfo,
            MessageIds.SetEponRangeAlarmInfo,
            MessageIds.GetONUHoldover,
            MessageIds.SetOnuHoldover,
            MessageIds.ProtectionSwitchOltEpon,
            MessageIds.AutonomousPortConfigChangeAlert
        };

        /// <summary>
        /// Ids checked by IsObsoleteId. The check only tests equality, so order does not matter and
        /// new entries can go anywhere in the list.
        /// </summary>
        private static readonly MessageIds[] obsoleteIds = new MessageIds[]
        {
            MessageIds.GetDiscoveryParametersV0,
            MessageIds.SetDiscoveryParametersV0,
            MessageIds.GetOnuInfoV0,
            MessageIds.GetSLADepericated,
            MessageIds.SetSLADepericated,
            MessageIds.EnableSlaDepericated,
            MessageIds.DisableSlaDepericated,
            MessageIds.DeleteSlaDepericated,
            MessageIds.GetOltBridgingModeV0,
            MessageIds.SetOltBridgingModeV0,
            MessageIds.GetOltFilter,
            MessageIds.SetOltFilter,
            MessageIds.DeleteOltFilter,
            MessageIds.AddOnuStaticEntry,
            MessageIds.DeleteOnuStaticEntry,
            MessageIds.GetOnuStaticEntries,
            MessageIds.GetOnuFilter,
            MessageIds.SetOnuFilter,
            MessageIds.DeleteOnuFilter,
            MessageIds.GetPortStatistics,
            MessageIds.GetLinkStatistics,
            MessageIds.GetAlarmsForEntityV0,
            MessageIds.GetStatisticThreshold,
            MessageIds.SetStatisticThreshold,
            MessageIds.GetKeyExchangeTimer,
            MessageIds.SetKeyExchangeTimer,
            MessageIds.GetAggregateBandwidthV0,
            MessageIds.SetAggregateBandwidthV0,
            MessageIds.GetOnuClassificationRule,
            MessageIds.SetOnuClassificationRule,
            MessageIds.GetSLAWeights,
            MessageIds.SetSLAWeights,
            MessageIds.GetIGMPParametersV0,
            MessageIds.SetIGMPParametersV0,
            MessageIds.GetShaperDropDownWeightsV0,
            MessageIds.SetShaperDropDownWeightsV0,
            MessageIds.GetDBAPollingRates,
            MessageIds.SetDBAPollingRates,
            MessageIds.GetSLA,
            MessageIds.SetSLA,
            MessageIds.EnableSLA,
            MessageIds.DisableSLA,
            MessageIds.DeleteSLA,
            MessageIds.GetMulticastSla,
            MessageIds.SetMulticastSla,
            MessageIds.DeleteMulticastSla,
            MessageIds.GetMulticastSLAWeights,
            MessageIds.SetMulticastSLAWeights,
            MessageIds.GetDBADropdownWeightsV0,
            MessageIds.SetDBADropdownWeightsV0,
            MessageIds.GetQueueStatistics,
            MessageIds.GetVlanStuffingOptionV0,
            MessageIds.SetVlanStuffingOptionV0,
            MessageIds.GetMpcpStatistics,
            MessageIds.GetDbaPollingRateHighResolutionV0,
            MessageIds.SetDbaPollingRateHighResolutionV0,
            MessageIds.GetAdvancedSlaWeights,
            MessageIds.SetAdvancedSlaWeights,
            MessageIds.GetOltIgmpVlanProvisioningV0,
            MessageIds.SetOltIgmpVlanProvisioningV0,
            MessageIds.GetIgmpVlanChannelBandwidthV0,
            MessageIds.SetIgmpVlanChannelBandwidthV0,
            MessageIds.GetIgmpStatisticsV0,
            MessageIds.GetIgmpCacStatusV0,
            MessageIds.GetIgmpGroupStatusForVlanV0,
            MessageIds.GetIgmpGroupStatusForGroupListV0,
            MessageIds.GetIgmpFifoStatisticsV0,
            MessageIds.GetIgmpFrameCopyModeV0,
            MessageIds.SetIgmpFrameCopyModeV0,
            MessageIds.GetIgmpFrameCopyStatsV0,
            MessageIds.GetIgmpFrameCopyStatsClearOnReadV0,
            MessageIds.GetIgmpGroupStatusPerVlanV2,
            MessageIds.GetIgmpGroupsV0,
            MessageIds.AddIgmpGroupsV0,
            MessageIds.DeleteIgmpGroupsV0,
            MessageIds.GetIgmpFifoAllocationsV0,
            MessageIds.GetMpcpRegistrationGateModeV0,
            MessageIds.SetMpcpRegistrationGateModeV0,
            MessageIds.GetNumLinksV0,
            MessageIds.SetNumLinksV0,
            MessageIds.TelbezoGetKeyExchangeTimer,
            MessageIds.TelbezoSetKeyExchangeTimer,
            MessageIds.GetOltRstpPassThrough,
            MessageIds.SetOltRstpPassThrough,
            MessageIds.GetOltLacpPassThrough,
            MessageIds.SetOltLacpPassThrough,
            MessageIds.GetOltLacpPassThroughStats,
            MessageIds.GetOltRstpPassThroughStats,
            MessageIds.GetOltRuleAdvanced,
            MessageIds.SetOltRuleAdvanced,
            MessageIds.DeleteOltRuleAdvanced,
            MessageIds.GetUserStats,
            MessageIds.GetMulticastLinkConfiguration,
            MessageIds.SetMultiCastLinkConfiguration,
            MessageIds.DeleteMulticastLinkConfiguration,
            MessageIds.GetListofMulticastLinks,
            MessageIds.GetOltMpcpDeregistrationTimeoutV0,
            MessageIds.SetOltMpcpDeregistrationTimeoutV0,
            MessageIds.GetOnuFec,
            MessageIds.SetOnuFec
        };

        /// <summary>
        /// Ids checked by IsTelbezoOnlyId. TelbezoGetOnuFastLeaveAbility appears twice, so
        /// GetAllTelbezoOnlyIds returns it twice, while the membership check answers the same
        /// either way.
        /// </summary>
        private static readonly MessageIds[] telbezoOnlyIds = new MessageIds[]
        {
            MessageIds.TelbezoGetOnuCapabilities21,
            MessageIds.GetTelbezoOpticalTransceiverDiagnosis,
            MessageIds.GetTelbezoSla,
            MessageIds.SetTelbezoSla,
            MessageIds.GetTelbezoAlarmAdminState,
            MessageIds.SetTelbezoAlarmAdminState,
            MessageIds.GetTelbezoAlarmThreshold,
            MessageIds.SetTelbezoAlarmThreshold,
            MessageIds.GetTelbezoLlidQueueConfig,
            MessageIds.SetTelbezoLlidQueueConfig,
            MessageIds.GetTelbezoMxuGlobalParameters,
            MessageIds.SetTelbezoMxuGlobalParameters,
            MessageIds.GetTelbezoMxuSnmpParameters,
            MessageIds.SetTelbezoMxuSnmpParameters,
            MessageIds.GetTelbezoUniLoopDetection,
            MessageIds.SetTelbezoUniLoopDetection,
            MessageIds.GetTelbezoActivePonIf,
            MessageIds.SetTelbezoActivePonIf,
            MessageIds.SetTelbezoMultiLlid,
            MessageIds.TelbezoResetCard,
            MessageIds.ActivateImageRequest,
            MessageIds.CommitImageRequest,
            MessageIds.GetTelbezoIadInfo,
            MessageIds.GetTelbezoIadGlobalParameters,
            MessageIds.SetTelbezoIadGlobalParameters,
            MessageIds.GetTelbezoH248Parameters,
            MessageIds.SetTelbezoH248Parameters,
            MessageIds.GetTelbezoH248UserTipInfo,
            MessageIds.SetTelbezoH248UserTipInfo,
            MessageIds.SetTelbezoH248RtpTidConfig,
            MessageIds.GetTelbezoH248RtpTidInfo,
            MessageIds.GetTelbezoSipParameters,
            MessageIds.SetTelbezoSipParameters,
            MessageIds.GetTelbezoSipUserParameters,
            MessageIds.SetTelbezoSipUserParameters,
            MessageIds.GetTelbezoModemParameters,
            MessageIds.SetTelbezoModemParameters,
            MessageIds.GetTelbezoH248IadOperationStatus,
            MessageIds.GetTelbezoPotsStatus,
            MessageIds.SetTelbezoIadOperation,
            MessageIds.SetTelbezoSipDigitMap,
            MessageIds.TelbezoGetDba,
            MessageIds.TelbezoSetDba,
            MessageIds.TelbezoGetOnuCapabilities,
            MessageIds.TelbezoGetOnuFirmwareVersion,
            MessageIds.TelbezoGetOnuChipInfo,
            MessageIds.TelbezoGetOnuSerial,
            MessageIds.TelbezoGetDownstreamRateLimiting,
            MessageIds.TelbezoSetDownstreamRateLimiting,
            MessageIds.TelbezoGetPolicing,
            MessageIds.TelbezoSetPolicing,
            MessageIds.TelbezoGetVlan,
            MessageIds.TelbezoSetVlan,
            MessageIds.TelbezoGetPort,
            MessageIds.TelbezoGetMulticastVlans,
            MessageIds.TelbezoAddMulticastVlan,
            MessageIds.TelbezoDeleteMulticastVlan,
            MessageIds.TelbezoGetMulticastGroups,
            MessageIds.TelbezoAddMulticastGroups,
            MessageIds.TelbezoDeleteMulticastGroups,
            MessageIds.TelbezoGetGroupNumMax,
            MessageIds.TelbezoSetGroupNumMax,
            MessageIds.TelbezoGetClassification,
            MessageIds.TelbezoAddClassificaiton,
            MessageIds.TelbezoResetOnu,
            MessageIds.TelbezoSetEthPort,
            MessageIds.TelbezoGetOnuFastLeaveAbility,
            MessageIds.TelbezoGetEthPortStatus,
            MessageIds.TelbezoGetPortMulticastStripping,
            MessageIds.TelbezoSetPortMulticastStripping,
            MessageIds.TelbezoClearMulticastGroups,
            MessageIds.TelbezoClearMulticastVlans,
            MessageIds.TelbezoClearClassificaiton,
            MessageIds.TelbezoDeleteClassificaiton,
            MessageIds.TelbezoGetMulticastMode,
            MessageIds.TelbezoSetMulticastMode,
            MessageIds.TelbezoClearMulticastGroupsNi,
            MessageIds.TelbezoAddMulticastGroupsNi,
            MessageIds.TelbezoDeleteMulticastGroupsNi,
            MessageIds.TelbezoGetOnuFastLeaveAbility,
            MessageIds.TelbezoGetOnuFastLeaveState,
            MessageIds.TelbezoSetOnuFastLeaveControl
        };

        /// <summary>
        /// Linear scan with == on the enum value. It returns true at the first match and false only
        /// after the whole array, so every non-member costs a full pass. An id that is not a named
        /// member, such as a cast number, still matches if an entry has the same value.
        /// </summary>
        public static bool IsReservedId(MessageIds id)
        {
            foreach (MessageIds rid in reservedIds)
            {
                if (id == rid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan against obsoleteIds alone; a true or false here says nothing about the
        /// reserved or telbezoOnlyIds lists.
        /// </summary>
        public static bool IsObsoleteId(MessageIds id)
        {
            foreach (MessageIds rid in obsoleteIds)
            {
                if (id == rid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan against telbezoOnlyIds alone.
        /// </summary>
        public static bool IsTelbezoOnlyId(MessageIds id)
        {
            foreach (MessageIds rid in telbezoOnlyIds)
            {
                if (id == rid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the private array itself, not a copy. readonly only fixes the reference, so
        /// writing an element of the result changes what IsReservedId answers from then on. The two
        /// getters below share this.
        /// </summary>
        public static MessageIds[] GetAllReservedIds()
        {
            return reservedIds;
        }

        public static MessageIds[] GetAllObsoleteIds()
        {
            return obsoleteIds;
        }

        public static MessageIds[] GetAllTelbezoOnlyIds()
        {
            return telbezoOnlyIds;
        }

        /// <summary>
        /// Returns the MessageIds value that sorts directly before AutonomousMessageStart, cast to
        /// ushort.
        /// </summary>
        public static ushort GetMaxValidMessageId()
        {
            // Enum.GetValues yields a new array holding every declared value, one per name even
            // when two names share a value, so sorting it does not affect the enum.
            MessageIds[] all = (MessageIds[])Enum.GetValues(typeof(MessageIds));
            // Sorts by numeric value, so the element just before AutonomousMessageStart is the
            // next lower declared value.
            Array.Sort(all);
            // Example: sorted values 3, 7, 9, 40 with AutonomousMessageStart equal to 40 stop at
            // index 3 and return 9. If AutonomousMessageStart were the smallest value, i - 1 would
            // be -1 and the array access would throw.
            for (int i = 0; i < all.Length; i++)
            {
                // The first element equal to AutonomousMessageStart wins. A name sharing its value
                // sorts next to it, so the element returned is still strictly lower.
                if (all[i] == MessageIds.AutonomousMessageStart)
                    return (ushort)all[i - 1];
            }
            // Reached only when no sorted value equals AutonomousMessageStart.
            throw new System.InvalidOperationException("No Autonomous Message Start to base off of");
        }
    }
}
