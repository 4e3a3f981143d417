using System.Collections.Generic;
using System.Linq;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates {
    [OnuSettings("Queue Stats",OltProductIDs.AnyOlt, OnuProductIDs.All, VendorOamTypes.All)]
    public class OnuQueueStatsTemplate : OnuSettingsTemplate {
        public OnuQueueStatsTemplate() {
        }

        /// <summary>
        /// Returns all queue stats.
        /// </summary>
        /// <param name="includeZeroes"></param>
        /// <returns>List of triples with label, Stat, value.</returns>
        public List<Triple<TaggedLabel, StatisticId, ulong>> GetAllQueueStats(bool includeZeroes) {
            // Computed on the unit each call; this template stores no state.
            return Onu.Functions.GetAllQueueStats(includeZeroes);
        }
    }
}
