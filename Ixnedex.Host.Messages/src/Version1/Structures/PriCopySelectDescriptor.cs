/*
 * Describes the PriCopySelect enum to the framework as ushort values, with its names, description
 * and Classification category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    class PriCopySelectDescriptor : EnumDescriptor<PriCopySelect, ushort>
    {
        public PriCopySelectDescriptor()
            : base(
                "PriCopySelect", "Pri Copy Select", "Different priority selectors (for pri copy)", Categories.Classification, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
			// Builds a new array on each call with two entries, Tos and Cos, each stored as its
			// ushort value.
			return new[]
					{
						new EnumEntryDescriptor<ushort>("TOS", "T O S", "IP ToS", (ushort)PriCopySelect.Tos),
						new EnumEntryDescriptor<ushort>("COS", "C O S", "VLAN CoS", (ushort)PriCopySelect.Cos),
					};
        }
    }
}
