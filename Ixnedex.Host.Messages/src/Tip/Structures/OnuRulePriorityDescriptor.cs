/*
 * Describes the byte-backed OnuRulePriority enum under the classification category, listing its
 * sixteen levels, Pri0 through Pri15.
 */
using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591







namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class OnuRulePriorityDescriptor : EnumDescriptor<OnuRulePriority, byte> {

        /// <summary>
        /// The last argument is false here, while the per-rule-flags and traffic-type descriptors
        /// pass true.
        /// </summary>
        public OnuRulePriorityDescriptor() : base("OnuRulePriority", "ONU Rule Priority", "ONU rule priority levels", Categories.Classification, false) { }

        /// <summary>
        /// Entries run in order from Pri0 to Pri15, and each value is the enum member cast to byte,
        /// so the descriptor follows the enum's own numbering. By the descriptions, a lower number
        /// means a higher priority: Pri0 is highest and Pri15 is lowest. The array is fixed, so a
        /// new enum level shows up here only once an entry is added for it.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            return new EnumEntryDescriptor<byte> [] {
                new EnumEntryDescriptor<byte>("Pri0", "Pri0", "Priority 0 (highest)", (byte)OnuRulePriority.Pri0),
                new EnumEntryDescriptor<byte>("Pri1", "Pri1", "Priority 1", (byte)OnuRulePriority.Pri1),
                new EnumEntryDescriptor<byte>("Pri2", "Pri2", "Priority 2", (byte)OnuRulePriority.Pri2),
                new EnumEntryDescriptor<byte>("Pri3", "Pri3", "Priority 3", (byte)OnuRulePriority.Pri3),
                new EnumEntryDescriptor<byte>("Pri4", "Pri4", "Priority 4", (byte)OnuRulePriority.Pri4),
                new EnumEntryDescriptor<byte>("Pri5", "Pri5", "Priority 5", (byte)OnuRulePriority.Pri5),
                new EnumEntryDescriptor<byte>("Pri6", "Pri6", "Priority 6", (byte)OnuRulePriority.Pri6),
                new EnumEntryDescriptor<byte>("Pri7", "Pri7", "Priority 7", (byte)OnuRulePriority.Pri7),
                new EnumEntryDescriptor<byte>("Pri8", "Pri8", "Priority 8", (byte)OnuRulePriority.Pri8),
                new EnumEntryDescriptor<byte>("Pri9", "Pri9", "Priority 9", (byte)OnuRulePriority.Pri9),
                new EnumEntryDescriptor<byte>("Pri10", "Pri10", "Priority 10", (byte)OnuRulePriority.Pri10),
                new EnumEntryDescriptor<byte>("Pri11", "Pri11", "Priority 11", (byte)OnuRulePriority.Pri11),
                new EnumEntryDescriptor<byte>("Pri12", "Pri12", "Priority 12", (byte)OnuRulePriority.Pri12),
                new EnumEntryDescriptor<byte>("Pri13", "Pri13", "Priority 13", (byte)OnuRulePriority.Pri13),
                new EnumEntryDescriptor<byte>("Pri14", "Pri14", "Priority 14", (byte)OnuRulePriority.Pri14),
                new EnumEntryDescriptor<byte>("Pri15", "Pri15", "Priority 15 (lowest)", (byte)OnuRulePriority.Pri15)
            };
        }
    }
}
#pragma warning restore 1591
