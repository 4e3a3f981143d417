/*
 * Describes the byte-based SlaDbaOptions enum to the message framework under the SLA control
 * category, with a name, display name and description for each of its three listed options.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class SlaDbaOptionsDescriptor : EnumDescriptor<SlaDbaOptions, byte>
    {
        public SlaDbaOptionsDescriptor()
            : base("SlaDbaOptions", "Sla Dba Options", "Global SLA DBA options", Categories.SlaControl, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry pairs its names and description with the member's byte value, and a new
            // array is built on every call.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("ForceReport", "Force Report", "Force a report on each grant", 
                    (byte)SlaDbaOptions.ForceReport),
                new EnumEntryDescriptor<byte>("DisableOamUplift", "Disable OAM Uplift", "Prevents extra bandwidth for OAM from being added to the SLA", 
                    (byte)SlaDbaOptions.DisableOamUplift),
                new EnumEntryDescriptor<byte>("All", "All", "All options set (also used to indicate 'not applicable')", 
                    (byte)SlaDbaOptions.All)
            };
        }
    }
}
