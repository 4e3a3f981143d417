/*
 * Tracks one link's optical power and frame counters as read from an OLT. SetupStatRules ties the
 * link to a LUE statistic number kept by Global, and the LUE stat requests later look that number
 * up with GetLueStatForLink. RefreshStats reads raw counters through CollectRawStats, resetting on
 * read the ones chosen in Global.AutoClearStats, then derives the dBm value and can snapshot it as
 * the initial baseline. ClearStats resets chosen counters without reading them. Both public stat
 * methods discard every exception, so one failing link does not stop a tree-wide pass.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace OpticalMonitoringChartPlugin
{
    /// <summary>
    /// Flags can be combined; All is 31, the sum of the five single bits 1+2+4+8+16. LinkEntry
    /// itself acts only on LinkRxLineCodeErrors, LinkRxFrames and LinkTxFrames.
    /// </summary>
    [Flags]
    public enum ClearableStats
    {
        None = 0,
        EponLifErrorFrames = 1<<0,
        LinkRxLineCodeErrors = 1<<1,
        OnuEponRxLineCodeErrors = 1<<2,
        LinkTxFrames = 1<<3,
        LinkRxFrames = 1<<4,
        All = 31
    };

    // An entry in the tree that represents a single link.
    public class LinkEntry
    {
        public OnuEntry Parent { get; private set; }
        public MacAddress Mac { get; private set; }

        /// <summary>
        /// Baseline set only when RefreshStats is called with updateInitial; it stays 0 until then.
        /// </summary>
        public decimal OltRxPowerInitialUWatt { get; private set; }
        public decimal OltRxPowerCurrentUWatt { get; private set; }

        /// <summary>
        /// Null until RefreshStats first runs; after that it holds whatever Global.UWattToDbm
        /// returned, which may itself be null.
        /// </summary>
        public decimal? OltRxPowerInitialDbm { get; private set; }
        public decimal? OltRxPowerCurrentDbm { get; private set; }

        public ulong OltLineCodeErrors { get; private set; }

        public ulong TxFrames { get; private set; }
        public ulong RxFrames { get; private set; }

        /// <summary>
        /// Compares the baseline with the latest dBm reading; a null difference counts as no large
        /// change, and the test is strictly greater than Global.LargeChangeDbm.
        /// </summary>
        public bool RxPowerHasChangedALot {
            get
            {
                decimal? diff = Global.GetDbmDifference(
                    OltRxPowerInitialDbm, OltRxPowerCurrentDbm);

                return diff != null && diff > Global.LargeChangeDbm;
            }
        }

        public LinkEntry(OnuEntry parent, MacAddress mac)
        {
            this.Parent = parent;
            this.Mac = mac;
        }

        /// <summary>
        /// Reads the link's existing rules first and stops at the first rule carrying an
        /// increment-stat action, recording its statistic number in Global; only when no rule has
        /// one are the link's rules replaced. Throws InvalidOperationException if either request
        /// fails, and nothing here catches it.
        /// </summary>
        public void SetupStatRules(OltCommunication olt)
        {
            GetOltPortLinkRulesRequest req =
                new GetOltPortLinkRulesRequest(new TaggedOltLinkLabel(Mac));

            GetOltPortLinkRulesRequest.SendResult res = req.TrySend(olt);
            if (!res.IsSuccess)
            {
                throw new InvalidOperationException(
                    "Failed to get stat rules");
            }

            foreach (OltRuleEntry rule in res.Response.Param.Rules)
            {
                // Find yields null when no action matches, and casting null succeeds, so the check
                // below simply moves on to the next rule.
                OltRuleActionIncrementStat typeRecognizer =
                    (OltRuleActionIncrementStat)rule.Actions.Find(
                        a => a is OltRuleActionIncrementStat);

                if (typeRecognizer != null)
                {
                    Global.SetLueStatForLink(Mac, typeRecognizer.StatisticNumber);
                    return;
                }
            }

            {
                // The set request is built from the get response and its rule list emptied, so the
                // single rule added below replaces every rule the link had.
                SetOltPortLinkRulesRequest setReq = res.Response.ToSetRequest();
                setReq.Param.Rules.Clear();

                OltRuleEntry entry = new OltRuleEntry();

                // The action increments the statistic number Global holds for this link, the same
                // number later read through TaggedLueStatIDLabel.
                entry.Pri = 10;
                entry.Actions.Add(
                    new OltRuleActionIncrementStat(
                        Global.GetLueStatForLink(Mac)));

                entry.Clauses.Add(new OltRuleClause()
                {
                    FieldSelect = OltFieldSelect.Reserved,
                    LookupValue = 0xFFFFFFFFFFFF,
                    LeftMask = 16,
                    RightMask = 0x00,
                    Op = OltRuleOp.EqualTo
                });

                setReq.Param.Rules.Add(entry);

                SendRawMessageResponse setRes = setReq.TrySend(olt);

                if(!setRes.IsSuccess)
                {
                    throw new InvalidOperationException("Failed to set up stat rules");
                }
            }
        }

        /// <summary>
        /// Every exception is discarded, so a failed reset gives the caller no signal; requests
        /// already sent before the failure stay sent.
        /// </summary>
        public void ClearStats(OltCommunication olt, ClearableStats toClear)
        {
            try
            {
                ClearStatsPrivate(olt, toClear);
            }
            catch { }
        }

        public void RefreshStats(OltCommunication olt, bool updateInitial)
        {
            try
            {
                // Global.AutoClearStats decides which counters are reset as they are read. On an
                // exception the remaining reads are skipped and those fields keep earlier values,
                // yet the dBm step below still runs on the old microwatt figure.
                CollectRawStats(olt, Global.AutoClearStats);
            }
            catch { }

            // Calculate processed numbers
            OltRxPowerCurrentDbm = Global.UWattToDbm(OltRxPowerCurrentUWatt);
            // Copied after the conversion, so the microwatt and dBm baselines come from the same
            // reading.
            if (updateInitial)
            {
                OltRxPowerInitialUWatt = OltRxPowerCurrentUWatt;
                OltRxPowerInitialDbm = OltRxPowerCurrentDbm;
            }
        }

        // High-level entry method for the above; convert enum flags to
        // individual stat requests.
        private void ClearStatsPrivate(OltCommunication olt,
            ClearableStats toClear)
        {
            {
                // A statistics get with the Reset flag does the clearing; each of the three blocks
                // targets a different label (OLT link, LUE statistic, ONU link) and so needs its
                // own request.
                GetStatisticsRequest req =
                    new GetStatisticsRequest(
                        new TaggedOltLinkLabel(Mac), new StatId[]{ });

                if ((toClear & ClearableStats.LinkRxLineCodeErrors) != 0)
                {
                    req.RequestStatIDs.Add(
                        new StatId(
                            new StatElemLinkRx(StatLinkRx.LineCodeErrors),
                            StatFlags.Reset));
                }

                // Sent only when this block's flag was set, so unselected stats cause no traffic.
                if (req.RequestStatIDs.Count > 0)
                {
                    req.Send(olt);
                }
            }

            {
                GetStatisticsRequest req =
                    new GetStatisticsRequest(
                        new TaggedLueStatIDLabel(
                            Global.GetLueStatForLink(Mac)),
                        new StatId[] { });

                if ((toClear & ClearableStats.LinkRxFrames) != 0)
                {
                    req.RequestStatIDs.Add(
                        new StatId(
                            new StatElemLueUser(StatLueUser.Frames),
                            StatFlags.Reset));
                }

                if (req.RequestStatIDs.Count > 0)
                {
                    req.Send(olt);
                }
            }

            {
                GetStatisticsRequest req =
                    new GetStatisticsRequest(
                        new TaggedOnuLinkLabel(Mac), 
                        new StatId[]{ });

                if ((toClear & ClearableStats.LinkTxFrames) != 0)
                {
                    req.RequestStatIDs.Add(
                        new StatId(
                            new StatElemOnuLinkTx(StatOnuLinkTx.Frames),
                            StatFlags.Reset));
                }

                if (req.RequestStatIDs.Count > 0)
                {
                    req.Send(olt);
                }
            }
        }

        // Fill our entry with new data
        private void CollectRawStats(OltCommunication olt, ClearableStats toClear)
        {
            // Start with the OLT received optical power.
            {
                GetStatisticsRequest req =
                    new GetStatisticsRequest(
                        new TaggedOltLinkLabel(Mac),
                        new StatId[]{});

                // Results come back in request order: ResultStats[0] is laser power and [1] is
                // line code errors, so inserting a stat ahead of these shifts the indexes read
                // below.
                req.RequestStatIDs.Add(
                    new StatId(new StatElemLinkRx(
                        StatLinkRx.LaserPower), StatFlags.None));
                req.RequestStatIDs.Add(
                    new StatId(new StatElemLinkRx(
                        StatLinkRx.LineCodeErrors), 
                        ((toClear & ClearableStats.LinkRxLineCodeErrors) != 0) ? 
                            StatFlags.Reset : StatFlags.None));

                GetStatisticsRequest.SendResult res = req.Send(olt);

                // The raw value is divided by 10 as a decimal, keeping the fraction: a raw 1234
                // becomes 123.4.
                OltRxPowerCurrentUWatt = 
                    (decimal)res.Response.ResultStats[0].Value / 10;

                OltLineCodeErrors =
                    res.Response.ResultStats[1].Value;
            }

            // Do some LUE stat collection to get receiver frame counts
            {
                // Uses the statistic number tied to the link by SetupStatRules, the counter its
                // rule increments.
                GetStatisticsRequest req =
                    new GetStatisticsRequest(
                        new TaggedLueStatIDLabel(
                            Global.GetLueStatForLink(Mac)), new StatId[]{});

                req.RequestStatIDs.Add(
                    new StatId(new StatElemLueUser(StatLueUser.Frames),
                    ((toClear & ClearableStats.LinkRxFrames) != 0) ? 
                        StatFlags.Reset : StatFlags.None));

                GetStatisticsRequest.SendResult res = req.Send(olt);

                RxFrames = res.Response.ResultStats[0].Value;
            }

            // Now some rule-action collection to get transmitter frame counts
            {
                GetStatisticsRequest req =
                    new GetStatisticsRequest(
                        new TaggedOnuLinkLabel(Mac), new StatId[]{});

                req.RequestStatIDs.Add(
                    new StatId(new StatElemOnuLinkTx(
                        StatOnuLinkTx.Frames),
                        ((toClear & ClearableStats.LinkTxFrames) != 0) ? 
                            StatFlags.Reset : StatFlags.None));

                GetStatisticsRequest.SendResult res = req.Send(olt);

                TxFrames = res.Response.ResultStats[0].Value;
            }
        }
    }
}
