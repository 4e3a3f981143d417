/*
 * Describes the OltGlobalRulesFlags enum, stored as a byte in the Classification category, but
 * names none of its values: GetEntries returns an empty array.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OltGlobalRulesFlagsDescriptor : EnumDescriptor<OltGlobalRulesFlags, byte>
    {
        public OltGlobalRulesFlagsDescriptor()
            : base("OltGlobalRulesFlags", "OLT Global Rules Flags", "OLT global rules flags", Categories.Classification, true) 
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]{};
        }
    }
}
