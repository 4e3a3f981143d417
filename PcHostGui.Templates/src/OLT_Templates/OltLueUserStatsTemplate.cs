/*
 * Reads per-user LUE statistics from the OLT with one Olt.Functions.GetLueUserStat call per
 * requested ID, and returns the byte and frame counts as StatEntry records.
 */
using System.Collections.Generic;

using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("LUE User Stats",
                 OltProductIDs.All)]
    public class OltLueUserStatsTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// These bounds give 4096 stat IDs, from 0 to 4095; GetAllStats does not check incoming IDs
        /// against them.
        /// </summary>
        public const uint FirstUserStatID = 0;
        public const int LastUserStatID = 4095;

        public OltLueUserStatsTemplate()
        { }

        /// <summary>
        /// An ID whose read fails is skipped without error, so the result can be shorter than
        /// statIDs while keeping their order. clearOnRead is passed to every read.
        /// </summary>
        public List<StatEntry> GetAllStats(IEnumerable<uint> statIDs, bool clearOnRead)
        {
            List<StatEntry> ret = new List<StatEntry>();
            ulong bytes, frames;
            foreach (uint id in statIDs)
            {
                if (Olt.Functions.GetLueUserStat(id, clearOnRead, out bytes, out frames))
                {
                    ret.Add(new StatEntry(id, bytes, frames));
                }
            }

            return ret;
        }

        public class StatEntry
        {
            public uint StatID { get; private set; }
            public ulong Bytes { get; private set; }
            public ulong Frames { get; private set; }

            public StatEntry(uint statID, ulong bytes, ulong frames)
            {
                StatID = statID;
                Bytes = bytes;
                Frames = frames;
            }
        }
    }
}
