/*
 * Describes the byte-backed OnuPerRuleFlags enum under the classification category, passing true
 * as the last argument.
 */
using System;
using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591







namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class OnuPerRuleFlagsDescriptor : EnumDescriptor<OnuPerRuleFlags, byte> {

        public OnuPerRuleFlagsDescriptor() : base("OnuPerRuleFlags", "ONU Per Rule Flags", "ONU per-rule flags", Categories.Classification, true) { }

        /// <summary>
        /// Volatile is the only entry listed, so no other enum value gets a named entry here.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            return new EnumEntryDescriptor<byte> [] {
                new EnumEntryDescriptor<byte>("Volatile", "Volatile", "The rule is marked as volatile (will not save)", (byte)OnuPerRuleFlags.Volatile)
            };
        }
    }
}
#pragma warning restore 1591
