/*
 * Offers a TK3723 OLT settings template that fetches all queue statistics as (queue, statistic,
 * value) entries, passing the zero-filter and clear-on-read choices straight to the OLT's function
 * layer.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Queue Stats", OltProductIDs.TK3723)]
    public class OltQueueStatsTemplate : OltSettingsTemplate
    {
        public OltQueueStatsTemplate() : base()
        {
            
        }

        public List<Triple<OltQueueLabel, StatisticId, ulong>> GetAllQueueStats(bool includeZeroes, bool clearOnRead)
        {
            return Olt.Functions.GetAllQueueStats(includeZeroes, clearOnRead);
        }
    }
}
