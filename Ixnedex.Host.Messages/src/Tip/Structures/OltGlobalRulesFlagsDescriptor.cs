namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

#if NEVER_DEFINED_DUPLICATE
    /// <summary>
    /// Flags for the ClassificationRuleDef structure (8bit)
    /// </summary>
    [Flags]
    public enum OltGlobalRulesFlags : byte
    {
    }
#endif

    /// <summary>
    /// Definition for the OltGlobalRulesFlags type
    /// </summary>
    internal class OltGlobalRulesFlagsDescriptor : EnumDescriptor<OltGlobalRulesFlags, byte>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OltGlobalRulesFlagsDescriptor"/> class.
        /// </summary>
        public OltGlobalRulesFlagsDescriptor()
            : base("OltGlobalRulesFlags", "OLT Global Rules Flags", "OLT global rules flags", Categories.Classification, true)
        {
        }

        /// <summary>
        /// Gets the entries
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The enum has no members, so this list is empty and no bit of the byte has a name to
            // display.
            return new EnumEntryDescriptor<byte>[]
            {};
        }
    }
}
