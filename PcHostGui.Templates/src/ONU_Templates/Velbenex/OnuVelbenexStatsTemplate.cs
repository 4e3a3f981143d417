/*
 * Reads per-port UNI traffic counters from a Velbenex ONU and turns them into named, described
 * values, and clears the ONU's statistics. GetOnuSwitchStats sends one statistics request per user
 * port, each asking for eight counters. It pairs every returned counter with the name and
 * description at the same position in two fixed tables. ClearAll hands off to the ONU's reset
 * function.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    [OnuSettings("Velbenex Statistics", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Velbenex)]
    public class OnuVelbenexStatsTemplate : OnuSettingsTemplate
    {
        #region Exposed Types

        /// <summary>
        /// One counter read from the ONU, with its name and description already formatted for one
        /// port.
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

        #region Constants

        /// <summary>
        /// Positions in this table and in StatDescs must match the order of the stat IDs requested
        /// in GetOnuSwitchStats; {0} is filled with the zero-based port index.
        /// </summary>
        private static readonly string[] StatNames = new[]
        {
            "UNI-{0} Rx Bytes",
            "UNI-{0} Rx Frames",
            "UNI-{0} Rx Broadcast",
            "UNI-{0} Rx Multicast",
            "UNI-{0} Tx Bytes",
            "UNI-{0} Tx Frames",
            "UNI-{0} Tx Broadcast",
            "UNI-{0} Tx Multicast"
        };

        private static readonly string[] StatDescs = new[]
        {
            "Total bytes received on UNI-{0}",
            "Total frames received on UNI-{0}",
            "Broadcast frames received on UNI-{0}",
            "Multicast frames received on UNI-{0}",
            "Total bytes transmitted on UNI-{0}",
            "Total frames transmitted on UNI-{0}",
            "Broadcast frames transmitted on UNI-{0}",
            "Multicast frames transmitted on UNI-{0}"
        };

        #endregion

        #region Constructors

        public OnuVelbenexStatsTemplate()
            : base()
        {
            
        }

        #endregion

        #region Public Functions

        public List<StatDescriptor> GetOnuSwitchStats()
        {
            var ret = new List<StatDescriptor>();

            // Ports are numbered from 0, so with two user ports the result has 16 entries, and the
            // tenth entry (index 1, i 1) is named UNI-1 Rx Frames.
            for (ushort index = 0; index < this.Onu.Info.Info.NumUserPorts; index++)
            {
                var request = new GetStatisticsRequest();
                
                TaggedLabel label = new TaggedLabel
                {
                    Type = TaggedLabelType.OnuPort,
                    Mac = this.Onu.Mac,
                    PortType = PortType.UniUser,
                    PortNumber = index
                };

                // The label is built as an ONU UNI user port and converted with the OLT's context
                // before it is used as the target.
                request.Target = label.ToTaggedLabel(Onu.Olt.Context);

                request.RequestStatIDs.AddRange(new[]
                {
                    GetStat(new StatElemUniRx {Element = StatUniRx.Bytes}),
                    GetStat(new StatElemUniRx {Element = StatUniRx.Frames}),
                    GetStat(new StatElemUniRx {Element = StatUniRx.BroadcastFrames}),
                    GetStat(new StatElemUniRx {Element = StatUniRx.MulticastFrames}),
                    GetStat(new StatElemUniTx {Element = StatUniTx.Bytes}),
                    GetStat(new StatElemUniTx {Element = StatUniTx.Frames}),
                    GetStat(new StatElemUniTx {Element = StatUniTx.BroadcastFrames}),
                    GetStat(new StatElemUniTx {Element = StatUniTx.MulticastFrames}),
                });
                
                var sendResult = request.TrySend(this.Comm.Comm);
                // Any failed port makes the whole call return null, dropping counters already
                // gathered for earlier ports.
                if(sendResult.IsSuccess == false)
                    return null;

                // Reads exactly eight results by index, relying on the reply listing them in
                // request order.
                for(int i = 0; i < 8; i++)
                {
                    ret.Add(new StatDescriptor(
                        String.Format(StatNames[i], index),
                        String.Format(StatDescs[i], index),
                        sendResult.Response.ResultStats[i].Value));
                }
            }

            return ret;
        }

        public bool ClearAll()
        {
            // Returns whatever the ONU's reset call reports; GetOnuSwitchStats keeps no state in
            // this class, so nothing here needs clearing.
            return Onu.Functions.ResetStatistics();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Wraps one statistic element in a StatId so that the requests above can list them.
        /// </summary>
        private static StatId GetStat(StatElemBase elem)
        {
            return new StatId
            {
                Val = elem
            };
        }

        #endregion
    }
}
