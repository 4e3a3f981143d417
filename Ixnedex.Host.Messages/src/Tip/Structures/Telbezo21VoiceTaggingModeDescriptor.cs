using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for a Telbezo21VoiceTaggingMode
    /// </summary>
    internal class Telbezo21VoiceTaggingModeDescriptor : EnumDescriptor<Telbezo21VoiceTaggingMode, byte>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Telbezo21VoiceTaggingModeDescriptor()
            : base("Telbezo21VoiceTaggingMode", "TELBEZO 2.1 Voice Tagging Mode", "TELBEZO 2.1 Voice Tagging Mode", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Gets the entries for this <see cref="EnumDescriptor{Telbezo21VoiceTaggingMode, byte}"/>
        /// </summary>
        /// <returns>The entries for this <see cref="EnumDescriptor{Telbezo21VoiceTaggingMode, byte}"/></returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Wire values are 0 to 2, held in one byte.
            EnumEntryDescriptor<byte>[] ret = new EnumEntryDescriptor<byte>[3];
            ret[0] = new EnumEntryDescriptor<byte>("PassThrough", "Pass Through", "Pass Through", 0);
            ret[1] = new EnumEntryDescriptor<byte>("Tag", "Tag", "Tag", 1);
            ret[2] = new EnumEntryDescriptor<byte>("VlanStacking", "VLAN Stacking", "VLAN Stacking", 2);
            return ret;
        }
    }
}
