/*
 * Describes the TelbezoVoiceTaggingMode enum to the message framework with byte values, registered
 * in Categories.Misc. GetEntries maps PassThrough to 0, Tag to 1 and VlanStacking to 2, each with
 * its own display name and description.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVoiceTaggingModeDescriptor : EnumDescriptor<TelbezoVoiceTaggingMode, byte>
    {
        public TelbezoVoiceTaggingModeDescriptor()
            : base("TelbezoVoiceTaggingMode", "TELBEZO Voice Tagging Mode", "TELBEZO 2.1 Voice Tagging Mode", Categories.Misc, false)
        {
        }


        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("PassThrough", "Pass Through", "Pass Through", 0),
                new EnumEntryDescriptor<byte>("Tag", "Tag", "Tag", 1),
                new EnumEntryDescriptor<byte>("VlanStacking", "VLAN Stacking", "VLAN Stacking", 2)
            };
        }
    }
}
