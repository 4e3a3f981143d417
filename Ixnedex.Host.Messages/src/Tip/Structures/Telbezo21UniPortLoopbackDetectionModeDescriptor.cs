using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for a Telbezo21UniPortLoopbackDetectionMode
    /// </summary>
    internal class Telbezo21UniPortLoopbackDetectionModeDescriptor : EnumDescriptor<Telbezo21UniPortLoopbackDetectionMode, uint>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Telbezo21UniPortLoopbackDetectionModeDescriptor()
            : base("Telbezo21UniPortLoopbackDetectionMode", "TELBEZO 2.1 UNI Port Loopback Detection Mode", "Possible modes for TELBEZO 2.1 UNI port loopback detection", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Gets the entries for this <see cref="EnumDescriptor{Telbezo21UniPortLoopbackDetectionMode, uint}"/>
        /// </summary>
        /// <returns>The entries for this <see cref="EnumDescriptor{Telbezo21UniPortLoopbackDetectionMode, uint}"/></returns>
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            // The values start at 1, not 0, so a zero value matches no entry. The enum is sized as
            // a uint.
            EnumEntryDescriptor<uint>[] ret = new EnumEntryDescriptor<uint>[2];
            ret[0] = new EnumEntryDescriptor<uint>("Deactivated", "Deactivated", "", 1);
            ret[1] = new EnumEntryDescriptor<uint>("Activated", "Activated", "", 2);
            return ret;
        }
    }
}
