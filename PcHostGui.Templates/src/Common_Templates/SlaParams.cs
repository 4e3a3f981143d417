/*
 * Holds one target's SLA settings: a min and a max shaper, a grant mode that picks dynamic (DBA)
 * grants, TDM grants, both, or queue-level SLA, and DBA polling and TDM timing values. The Apply
 * methods turn these into a Set request for a queue or a link. The Revert methods read the current
 * settings back with a Get request, and the Delete methods remove them. On the wire a disabled max
 * shaper is sent with the min bandwidth, and a max read back equal to the min is treated as
 * disabled, so writing and reading back give the same values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Utilities.ExtensibleObject;
using OltCommunicationLib;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Link_Templates;
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.Common_Templates
{
    /// <summary>
    /// Software template describing a target's SLA parameters
    /// </summary>
    public class SlaParams : ExtensibleObject
    {
        /// <summary>
        /// Default hidden weight and burst. SlaParamsSimpleView checks and forces these values, and
        /// they match the SlaShaper constructor defaults (weight 2, burst 255).
        /// </summary>
        internal const UInt16 DefaultQueueWeight = 2;
        internal const UInt16 DefaultDbaBurst = 255;

        #region Public Properties 

        /// <summary>
        /// Required for DbaAndTdmMode.
        /// </summary>
        public OltPortTdmConfigTemplate TdmConfig { get; set; }
        /// <summary>
        /// Required for DbaAndTdmMode, and not in AssuredTransportMode.
        /// </summary>
        public OltDbaPollingRateTemplate PollingConfig { get; set; }

        /// <summary>
        /// Chooses which fields ApplyToLink sends and which ones SlaParamsSimpleView treats as
        /// valid.
        /// </summary>
        public SlaParamsGrantMode GrantMode { get; set; }
        public SlaShaper Min { get; set; }
        public SlaShaper Max { get; set; }
        /// <summary>
        /// Not valid in AssuredTransportMode.
        /// </summary>
        public bool ForceReport { get; set; }

        /// <summary>
        /// Not valid in AssuredTransportMode.
        /// </summary>
        public byte PollingPriLevel { get; set; }
        /// <summary>
        /// TDM rate and grant length are sent in every grant mode except Dynamic, which sends zero
        /// for both.
        /// </summary>
        public UInt32 TdmRate { get; set; }
        public UInt32 TdmGrantLength { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// A new instance starts in Dynamic mode with both shapers disabled, so ApplyToLink would
        /// send min bandwidth 0 and max bandwidth 0.
        /// </summary>
        public SlaParams()
        {
            GrantMode = SlaParamsGrantMode.Dynamic;
            Min = new SlaShaper();
            Max = new SlaShaper();
            ForceReport = false;
            PollingPriLevel = 0;
            TdmRate = 1;
            TdmGrantLength = 84;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// This function is used levels the Max Min Bandwidths, Schedulers between Max and Min.  If one or the other option is not supported
        /// by the Queue SLA Params, then the common value is copied.  This avoids duplicate validation, because the Queue SLA Not Supported
        /// Alert is thrown on the queue template (and we don't want to copy these unsupported flags between the Queue and Link).
        /// </summary>
        /// <param name="queueSla"></param> the queue The SLA to copy dba max/min rates
        public void CopyDbaRatesToQueue(SlaParams queueSla)
        {
            // The checks read queueSla's old Enabled flags, so they must run before those flags
            // are overwritten below. A queue shaper that the link is about to enable takes its
            // burst and weight from the queue's other shaper instead of keeping old values.
            if (Min.Enabled && !queueSla.Min.Enabled && queueSla.Max.Enabled)
            {
                //If Max is enabled and Min is disabled - set the burst and weight to same as max
                queueSla.Min.Burst = queueSla.Max.Burst;
                queueSla.Min.Weight = queueSla.Max.Weight;
            }
            if (Max.Enabled && !queueSla.Max.Enabled && queueSla.Min.Enabled)
            {
                //If  Min is enabled and Max is not enabled - set the burst and weight to be same as min
                queueSla.Max.Burst = queueSla.Min.Burst;
                queueSla.Max.Weight = queueSla.Min.Weight;
            }

            // Only Enabled, Bandwidth and SchedulerLevel are copied from this instance. The
            // queue's own burst and weight are kept.
            queueSla.Min.Enabled = Min.Enabled;
            queueSla.Min.Bandwidth = Min.Bandwidth;
            queueSla.Min.SchedulerLevel = Min.SchedulerLevel;

            queueSla.Max.Enabled = Max.Enabled;
            queueSla.Max.Bandwidth = Max.Bandwidth;
            queueSla.Max.SchedulerLevel = Max.SchedulerLevel;
        }

        /// <summary>
        /// Returns false if the send fails. No local state changes in either case.
        /// </summary>
        public bool ApplyToQueue(OltConnection conn, OltQueueLabel target)
        {
            // When the min is disabled, 0 is passed as the min bandwidth, so a disabled max is
            // sent with bandwidth 0.
            SetQueueSlaRequest.SendResult result = new SetQueueSlaRequest()
            {
                Target = target.ToMsgLabel(),
                Param =
                {
                    Min = Min.ToMinMsgStruct(),
                    Max = Max.ToMaxMsgStruct(Min.Enabled ? Min.Bandwidth : 0)
                }
            }.TrySend(conn.Comm);

            return result.IsSuccess;
        }

        public bool ApplyToLink(OltConnection conn, MacAddress target)
        {
            OltCommunicationLib.SendMessageResponse result;

            SetLinkSlaRequest link = new SetLinkSlaRequest();

            link.Target = target;

            // In Tdm mode both DBA shapers are sent disabled and the polling level is 0, whatever
            // Min, Max and PollingPriLevel hold. All other modes, including QueueSla, send the
            // configured shapers.
            switch (GrantMode)
            {
                case SlaParamsGrantMode.Tdm:
                    {
                        // A fresh shaper is used so the stored Min and Max are left unchanged.
                        // Disabled, it is sent with min bandwidth 0 and max bandwidth 0.
                        SlaShaper zeroParams = new SlaShaper();
                        zeroParams.Enabled = false;

                        link.Param.Min = zeroParams.ToMinMsgStruct();
                        link.Param.Max = zeroParams.ToMaxMsgStruct(0);

                        link.Dba.PollingLevel = 0;
                    }
                    break;
                default:
                    link.Param.Min = Min.ToMinMsgStruct();
                    link.Param.Max = Max.ToMaxMsgStruct(Min.Enabled ? Min.Bandwidth : 0);

                    link.Dba.PollingLevel = PollingPriLevel;
                    break;
            }

            // The force-report option is sent in every grant mode.
            link.Dba.DbaOptions = ForceReport ? Ixnedex.Host.Messages.Tip.Structures.SlaDbaOptions.ForceReport : Ixnedex.Host.Messages.Tip.Structures.SlaDbaOptions.None;

            // Only Dynamic zeroes the TDM fields. Tdm, DynamicAndTdm and QueueSla all send the
            // stored TdmRate and TdmGrantLength.
            switch (GrantMode)
            {
                case SlaParamsGrantMode.Dynamic:
                    link.Dba.TdmRate = 0;
                    link.Dba.TdmGrantLength = 0;
                    break;
                default:
                    link.Dba.TdmRate = TdmRate;
                    link.Dba.TdmGrantLength = TdmGrantLength;
                    break;
            }

            result = link.TrySend(conn.Comm);
            return result.IsSuccess;
        }

        /// <summary>
        /// On success it overwrites only Min, Max and GrantMode. The DBA polling and TDM fields
        /// keep their previous values.
        /// </summary>
        public bool RevertFromQueue(OltConnection conn, OltQueueLabel target)
        {
            GetQueueSlaRequest.SendResult result = new GetQueueSlaRequest(target.ToMsgLabel()).TrySend(conn.Comm);
            if (!result.IsSuccess)
                return false;

            Min = SlaShaper.FromMinMsgStruct(result.Response.Param.Min);
            // A max whose bandwidth equals the min read back (or equals 0 when the min is
            // disabled) becomes a disabled max. For example, min 1000 and max 1000 read back as
            // min 1000 with max disabled.
            Max = SlaShaper.FromMaxMsgStruct(result.Response.Param.Max, Min.Enabled ? Min.Bandwidth : 0);
            GrantMode = SlaParamsGrantMode.QueueSla;
            
            return true;
        }

        public bool RevertFromLink(LinkTemplate link)
        {
            // The port's TDM and polling-rate templates are reverted and stored before the Get
            // request is sent, so they are updated even when this method then returns false.
            link.Olt.Ports[link.Info.Info.EponPort].TdmConfig.Revert();
            link.Olt.Ports[link.Info.Info.EponPort].PollingRate.Revert();
            PollingConfig = link.Olt.Ports[link.Info.Info.EponPort].PollingRate;
            TdmConfig = link.Olt.Ports[link.Info.Info.EponPort].TdmConfig;

            GetLinkSlaRequest.SendResult result = new GetLinkSlaRequest(link.Mac).TrySend(link.Comm.Comm);
            if (!result.IsSuccess)
                return false;

            Min = SlaShaper.FromMinMsgStruct(result.Response.Param.Min);
            Max = SlaShaper.FromMaxMsgStruct(result.Response.Param.Max, Min.Enabled ? Min.Bandwidth : 0);
            // DbaOptions is a flag set, and ForceReport is true when that bit is set in the
            // response.
            ForceReport = (byte)(result.Response.Dba.DbaOptions & Ixnedex.Host.Messages.Tip.Structures.SlaDbaOptions.ForceReport) != 0;
            PollingPriLevel = result.Response.Dba.PollingLevel;
            TdmRate = result.Response.Dba.TdmRate;
            TdmGrantLength = result.Response.Dba.TdmGrantLength;
            
            // GrantMode is worked out from the values read back. A link counts as DBA if either
            // shaper is enabled, and as TDM if the rate or grant length is nonzero.
            bool dba = Min.Enabled || Max.Enabled;
            bool tdm = (TdmRate != 0 || TdmGrantLength != 0);

            // Example: min enabled and TdmRate 1 gives DynamicAndTdm. Both shapers disabled with
            // TDM fields 0 and 0 falls back to Dynamic.
            if (dba == true && tdm == true)
                GrantMode = SlaParamsGrantMode.DynamicAndTdm;
            else
            {
                if (dba == true)
                    GrantMode = SlaParamsGrantMode.Dynamic;
                else if (tdm == true)
                    GrantMode = SlaParamsGrantMode.Tdm;
                else
                    GrantMode = SlaParamsGrantMode.Dynamic;
            }

            return true;
        }

        /// <summary>
        /// Static because it needs only the connection and the queue label, not any instance state.
        /// </summary>
        public static bool DeleteQueue(OltConnection conn, OltQueueLabel target)
        {
            DeleteQueueSlaRequest.SendResult result = new DeleteQueueSlaRequest(target.ToMsgLabel()).TrySend(conn.Comm);
            return result.IsSuccess;
        }

        public static bool DeleteLink(OltConnection conn, MacAddress target)
        {
            OltCommunicationLib.SendMessageResponse result = new DeleteLinkSlaRequest(target).TrySend(conn.Comm);
            return result.IsSuccess;
        }

        #endregion
    }
}
