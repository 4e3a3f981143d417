/*
 * Describes the byte-based OnuLearningTableMode enum to the framework under the Classification
 * category as two entries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    // -- Implementation details -------------------------------------------

    internal class OnuLearningTableModeDescriptor : EnumDescriptor<
        OnuLearningTableMode,
        byte
    >
    {
        public OnuLearningTableModeDescriptor()
            : base("OnuLearningTableMode",
                "ONU Learning Table Mode",
                "Possible behavior modes for ONU learning tables",
                Categories.Classification,
                false)
        { }


        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry reuses its name as its display name and description; 0 and 1 are the byte
            // values the descriptor pairs with those names.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Overflow", "Overflow", "Overflow", 0),
                new EnumEntryDescriptor<byte>("Overwrite", "Overwrite", "Overwrite", 1),
            };
        }
    }
}
