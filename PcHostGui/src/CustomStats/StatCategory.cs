using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using Utilities;

namespace PcHostGui.CustomStats
{
    /// <summary>
    /// One read statistic: its ID and value.
    /// </summary>
    public class StatValue
    {
        public StatisticId Id { get; private set; }
        public ulong Value { get; private set; }

        public StatValue(StatisticId id, ulong value)
        {
            Id = id;
            Value = value;
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Statistics.GetElementName(Id.Group, Id.Element), Value);
        }
    }

    /// <summary>
    /// A group of statistics of one entity (the selection) and the values last read for it.
    /// </summary>
    public class StatCategory
    {
        public StatIDSelector.Selection Selection { get; private set; }

        public List<StatValue> Values { get; private set; }

        public StatCategory(StatIDSelector.Selection selection)
        {
            if (selection == null)
                throw new ArgumentNullException("selection");
            Selection = selection;
            Values = new List<StatValue>();
        }

        /// <summary>
        /// Reads the selected statistics from the OLT. A failed read leaves no values.
        /// </summary>
        public void RefreshValues(OltTemplate olt, bool clearOnRead)
        {
            List<Pair<StatisticId, ulong>> stats;
            switch (Selection.Mode)
            {
                case StatIDSelector.ElementMode.Selected:
                    stats = olt.Functions.GetStats(Selection.Label,
                        Selection.Elements.Select(e => new OltFunctionsTemplate.StatRequest(
                            new StatisticId { Group = Selection.Group, Element = e }, clearOnRead, true)));
                    break;
                case StatIDSelector.ElementMode.All:
                    stats = olt.Functions.GetAllStats(Selection.Label, Selection.Group, clearOnRead, true);
                    break;
                default:
                    stats = olt.Functions.GetAllStats(Selection.Label, Selection.Group, clearOnRead, false);
                    break;
            }

            Values.Clear();
            if (stats != null)
                Values.AddRange(stats.Select(s => new StatValue(s.First, s.Second)));
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", Selection.Label.GetFullLabel(), Statistics.GetGroupName(Selection.Group));
        }

        internal StatCategory Clone()
        {
            return new StatCategory(Selection.Clone());
        }

        internal void Write(BinaryWriter writer)
        {
            Selection.Write(writer);
        }

        internal static StatCategory Read(BinaryReader reader)
        {
            return new StatCategory(StatIDSelector.Selection.Read(reader));
        }
    }
}
