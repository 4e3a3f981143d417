using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for a Telbezo21OnuDbaSchedulingScheme
    /// </summary>
    internal class Telbezo21OnuDbaSchedulingSchemeDescriptor : EnumDescriptor<Telbezo21OnuDbaSchedulingScheme, byte>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Telbezo21OnuDbaSchedulingSchemeDescriptor()
            : base("Telbezo21OnuDbaSchedulingScheme", "TELBEZO 2.1 ONU DBA Scheduling Scheme", "TELBEZO 2.1 ONU DBA Scheduling Scheme", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Gets the entries for this <see cref="EnumDescriptor{Telbezo21OnuDbaSchedulingScheme, byte}"/>
        /// </summary>
        /// <returns>The entries for this <see cref="EnumDescriptor{Telbezo21OnuDbaSchedulingScheme, byte}"/></returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Wire values are 0 to 2, held in one byte. SpWrr is described as SP+WRR.
            EnumEntryDescriptor<byte>[] ret = new EnumEntryDescriptor<byte>[3];
            ret[0] = new EnumEntryDescriptor<byte>("SchedulingPriority", "Scheduling Priority", "Scheduling priority", 0);
            ret[1] = new EnumEntryDescriptor<byte>("Wrr", "Wrr", "WRR", 1);
            ret[2] = new EnumEntryDescriptor<byte>("SpWrr", "SpWrr", "SP+WRR", 2);
            return ret;
        }
    }
}
