/*
 * Reads KT-specific statistics for one ONU with GetStatisticsRequest: Ethernet UNI counters per
 * user port, optical diagnostics on the PON port, frame and drop counts per queue, and MPCP link
 * counters. Each reader targets a label built from the ONU's MAC and asks for a fixed array of
 * stat IDs. It then pairs result i with entry i of parallel name and description tables, so each
 * request array must stay in the same order as its tables. ClearAll resets the counters through
 * Onu.Functions instead.
 */
using System;
using System.Collections.Generic;

using PcHostGui.Templates;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    [OnuSettings("KT Statistics", OltProductIDs.All,
        OnuProductIDs.All,
        VendorOamTypes.Kt)]
    public class OnuKtStatsTemplate : OnuSettingsTemplate
    {
        public OnuKtStatsTemplate()
        { }

        /// <summary>
        /// Sends one request per user port, from 0 to NumUserPorts - 1, each asking for 12
        /// counters, so 4 ports give 48 entries. If any port fails, the whole call returns null and
        /// drops the ports already read.
        /// </summary>
        public List<StatDescriptor> GetEthPortCounters()
        {
            List<StatDescriptor> retVal = new List<StatDescriptor>();

            for (ushort port = 0; port < Onu.Info.Info.NumUserPorts; port++)
            {
                GetStatisticsRequest req = new GetStatisticsRequest();

                TaggedLabel tl = new TaggedLabel()
                {
                    Type = TaggedLabelType.OnuPort,
                    Mac = Onu.Mac,
                    PortType = PortType.EthUni,
                    PortNumber = port
                };

                req.Target = tl.ToTaggedLabel(Onu.Olt.Context);
                // Tx counters come first, then Rx. This order must match StatNamesCtr and
                // StatDescsCtr, which the loop below reads at indexes 0 to 11.
                req.RequestStatIDs.AddRange(
                    new StatId[] {
                        GetStat(new StatElemUniTx(){Element = StatUniTx.Frames}),
                        GetStat(new StatElemUniTx(){Element = StatUniTx.Bytes}),
                        GetStat(new StatElemUniTx(){Element = StatUniTx.MulticastFrames}),
                        GetStat(new StatElemUniTx(){Element = StatUniTx.BroadcastFrames}),
                        GetStat(new StatElemUniTx(){Element = StatUniTx.DroppedFrames}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.Frames}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.Bytes}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.MulticastFrames}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.BroadcastFrames}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.OversizeFrames}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.UndersizeFrames}),
                        GetStat(new StatElemUniRx(){Element = StatUniRx.Crc32Err}),
                    }
                );

                GetStatisticsRequest.SendResult res = req.TrySend(Comm.Comm);

                if (!res.IsSuccess)
                {
                    return null;
                }

                // Names and descriptions take the zero-based port number, so port 0 yields "UNI-0
                // Tx Frames". Values are taken from ResultStats by position.
                for (int i = 0; i < 12; i++)
                {
                    retVal.Add(new StatDescriptor(string.Format(StatNamesCtr[i], port),
                                                  string.Format(StatDescsCtr[i], port),
                                                  res.Response.ResultStats[i].Value));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads three optical values from PON port 0 of the ONU in one request, or returns null if
        /// it fails. Values are returned as the raw UInt64 the response gives, with no unit
        /// conversion here.
        /// </summary>
        public List<StatDescriptor> GetOnuDiagnostics() {
            GetStatisticsRequest req = new GetStatisticsRequest();

            TaggedLabel tl = new TaggedLabel()
            {
                Type = TaggedLabelType.OnuPort,
                Mac = Onu.Mac,
                PortType = PortType.EponPon,
                PortNumber = 0
            };

            req.Target = tl.ToTaggedLabel(Onu.Olt.Context);
            req.RequestStatIDs.AddRange(new StatId[] {
                GetStat(new StatElemOnuEponTx(){Element = StatOnuEponTx.LaserTemp}),
                GetStat(new StatElemOnuEponTx(){Element = StatOnuEponTx.LaserPower}),
                GetStat(new StatElemOnuEponRx(){Element = StatOnuEponRx.LaserPower})});

            GetStatisticsRequest.SendResult res = req.TrySend(Comm.Comm);

            if (!res.IsSuccess) {
                return null;
            }

            List<StatDescriptor> retVal = new List<StatDescriptor>();

            for(int i=0; i<3; i++) {
                retVal.Add(new StatDescriptor(StatNamesDiag[i], StatDescsDiag[i], res.Response.ResultStats[i].Value));
            }

            return retVal;
        }

        public List<StatDescriptor> GetQueueDropCounters()
        {
            // A dirty queue configuration is reverted before its port and queue counts are used.
            // If that revert fails, nothing is read and null is returned.
            if (Onu.QueueConfig.Dirty && !Onu.QueueConfig.Revert())
            {
                return null;
            }

            List<StatDescriptor>  retVal = new List<StatDescriptor>();

            // Sends one request per queue of each port, using the port index as the EthUni port
            // number.
            for (ushort port = 0; port < Onu.QueueConfig.Ports.Count; port++)
            {
                for (ushort queue = 0; queue < Onu.QueueConfig.Ports[port].Sizes.Count; queue++)
                {
                    GetStatisticsRequest req = new GetStatisticsRequest();

                    TaggedLabel tl = new TaggedLabel()
                    {
                        Type = TaggedLabelType.OnuPortQueue,
                        Mac = Onu.Mac,
                        PortLabel = new PortLabel(PortType.EthUni, port),
                        QueueNumber = queue
                    };

                    req.Target = tl.ToTaggedLabel(Onu.Olt.Context);
                    req.RequestStatIDs.AddRange(
                        new StatId[] {
                            GetStat(new StatElemOnuQueue(){Element = StatOnuQueue.Frames}),
                            GetStat(new StatElemOnuQueue(){Element = StatOnuQueue.DroppedFrames})
                        }
                    );

                    GetStatisticsRequest.SendResult res = req.TrySend(Comm.Comm);

                    // A failed queue is skipped without error, so the result can lack entries
                    // while other queues are still reported.
                    if (res.IsSuccess)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            // Port and queue fill the name, so port 1 and queue 2 give "1.2 Frames
                            // Dropped".
                            retVal.Add(new StatDescriptor(string.Format(StatNamesQDrop[i], port, queue),
                                                          string.Format(StatDescsQDrop[i], port, queue),
                                                          res.Response.ResultStats[i].Value));
                        }
                    }
                } // for queue
            } // for port

            return retVal;
        }

        /// <summary>
        /// Returns the result of the ONU's statistics reset.
        /// </summary>
        public bool ClearAll()
        {
            return Onu.Functions.ResetStatistics();
        }

        /// <summary>
        /// Targets the ONU's logical link by MAC rather than a port. The six IDs alternate Rx and
        /// Tx and match StatNamesMpcp and StatDescsMpcp by index.
        /// </summary>
        public List<StatDescriptor> GetMpcpCounters()
        {
            GetStatisticsRequest req = new GetStatisticsRequest();

            req.Target = new TaggedOnuLinkLabel(Onu.Mac);

            req.RequestStatIDs.AddRange(
                new StatId[] {
                    GetStat(new StatElemOnuLinkRx(){ Element = StatOnuLinkRx.LineCodeErr}),
                    GetStat(new StatElemOnuLinkTx(){ Element = StatOnuLinkTx.MpcpRequest}),
                    GetStat(new StatElemOnuLinkRx(){ Element = StatOnuLinkRx.MpcpRegister}),
                    GetStat(new StatElemOnuLinkTx(){ Element = StatOnuLinkTx.MpcpRegAck}),
                    GetStat(new StatElemOnuLinkRx(){ Element = StatOnuLinkRx.MpcpGates}),
                    GetStat(new StatElemOnuLinkTx(){ Element = StatOnuLinkTx.MpcpReports})
                }
            );

            GetStatisticsRequest.SendResult res = req.TrySend(Comm.Comm);

            if (!res.IsSuccess)
            {
                return null;
            }

            List<StatDescriptor> retVal = new List<StatDescriptor>();

            for (int i = 0; i < 6; i++)
            {
                retVal.Add(new StatDescriptor(StatNamesMpcp[i], StatDescsMpcp[i],
                                              res.Response.ResultStats[i].Value));
            }

            return retVal;
        }

        #region Helper Functions

        /// <summary>
        /// Wraps a stat element in a StatId for the request arrays.
        /// </summary>
        static StatId GetStat(StatElemBase elem)
        {
            return new StatId()
            {
                Val = elem
            };
        }

        #endregion

        #region Data

        /// <summary>
        /// Twelve formats read in step with the request order in GetEthPortCounters; {0} takes the
        /// port number.
        /// </summary>
        static readonly string[] StatNamesCtr = new string[] {
            "UNI-{0} Tx Frames",
            "UNI-{0} Tx Bytes",
            "UNI-{0} Tx Multicast",
            "UNI-{0} Tx Broadcast",
            "UNI-{0} Tx Dropped Frames",
            "UNI-{0} Rx Frames",
            "UNI-{0} Rx Bytes",
            "UNI-{0} Rx Multicast",
            "UNI-{0} Rx Broadcast",
            "UNI-{0} Rx Oversized Frames",
            "UNI-{0} Rx Undersized Frames",
            "UNI-{0} Rx CRC Frames"
        };

        static readonly string[] StatDescsCtr = new string[] {
            "Total frames transmitted on UNI-{0}",
            "Total bytes transmitted on UNI-{0}",
            "Multicast frames transmitted on UNI-{0}",
            "Broadcast frames transmitted on UNI-{0}",
            "Transmit frames dropped on UNI-{0}",
            "Total frames received on UNI-{0}",
            "Total bytes received on UNI-{0}",
            "Multicast frames received on UNI-{0}",
            "Broadcast frames received on UNI-{0}",
            "Oversized frames received on UNI-{0}",
            "Undersized frames received on UNI-{0}",
            "CRC errored frames received on UNI-{0}"
        };

        static readonly string[] StatNamesDiag = new string[] {
            "Temperature",
            "Tx Power",
            "Rx Power"
        };

        static readonly string[] StatDescsDiag = new string[] {
            "Optical module temperature",
            "Optical module transmit power",
            "Optical module receive power"
        };

        /// <summary>
        /// {0} takes the port and {1} the queue.
        /// </summary>
        static readonly string[] StatNamesQDrop = new string[] {
            "{0}.{1} Tx Frames",
            "{0}.{1} Frames Dropped"
        };

        static readonly string[] StatDescsQDrop = new string[] {
            "Total frames transmitted on UNI-{0} queue {1}",
            "Frames dropped on UNI-{0} queue {1}"
        };

        static readonly string[] StatNamesMpcp = new string[] {
            "RX HEC Errors",
            "Tx Register Request",
            "Rx Register",
            "Tx Register Ack",
            "Rx Gate Frames",
            "Tx Report Frames"
        };

        static readonly string[] StatDescsMpcp = new string[] {
            "HEC errors received",
            "Register requests transmitted",
            "Registers received",
            "Register acknowledges transmitted",
            "Gate frames received",
            "Report frames transmitted"
        };

        #endregion

        #region Result Entries

        /// <summary>
        /// One reported statistic: its formatted name, description and raw value.
        /// </summary>
        public class StatDescriptor
        {
            public string Name { get; set; }
            public string Description { get; set; }
            public UInt64 Value { get; set; }

            public StatDescriptor(string name, string description, UInt64 value)
            {
                Name = name;
                Description = description;
                Value = value;
            }
        }


        #endregion
    }
}
