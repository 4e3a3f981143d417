namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU Global Rules Flags enumeration descriptor class.
    /// </summary>
    internal sealed class OnuGlobalRulesFlagsDescriptor : EnumDescriptor<OnuGlobalRulesFlags, byte>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuGlobalRulesFlags"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU Global Rules Flags"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "ONU global rule flags"; } }

        /// <summary>
        /// Gets the category of the enumeration type.
        /// </summary>
        public override ICategory Category { get { return Categories.Classification; } }

        /// <summary>
        /// Gets a value indicating whether or not the enumeration is a collection of flags.
        /// </summary>
        public override bool Flags { get { return true; } }

        /// <summary>
        /// Retrieves the entries in the enumeration.
        /// </summary>
        /// <returns>The entries in the enumeration.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry pairs the short name, display name and description with the byte value of
            // the matching OnuGlobalRulesFlags member; since Flags is true, these values can be
            // combined in one byte. Adding a member to the enumeration requires a matching entry
            // here, or tools cannot name or select it.
            return new[]
            {
                new EnumEntryDescriptor<byte>("ResumeTraffic", "Resume Traffic", "Resume traffic after applying rules", (byte)OnuGlobalRulesFlags.ResumeTraffic),
                new EnumEntryDescriptor<byte>("StopTraffic", "Stop Traffic", "Stop traffic before applying rules", (byte)OnuGlobalRulesFlags.StopTraffic),
                new EnumEntryDescriptor<byte>("EraseRules", "Erase Rules", "Erase all rules before applying rules", (byte)OnuGlobalRulesFlags.EraseRules)
            };
        }
    }
}
