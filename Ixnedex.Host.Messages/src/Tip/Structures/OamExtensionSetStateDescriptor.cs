/*
 * Describes the three OamExtensionSetState values, Disabled, Enabled and Capture, with names,
 * display text and byte values taken from the enum. The last argument of the base call is false
 * here, unlike in the join-state descriptor.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OamExtensionSetStateDescriptor : EnumDescriptor<OamExtensionSetState, Byte>
    {
        public OamExtensionSetStateDescriptor()
            : base("OamExtensionSetState", "Oam Extension Set State", "Possible states of an OAM extentsion set", Categories.OltManagement, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // Byte values are cast from the enum members, so renumbering the enum changes what
            // these entries report.
            return new []{
                new EnumEntryDescriptor<Byte>( "Disabled", "Disabled", "Disabled", (Byte)OamExtensionSetState.Disabled ),
                new EnumEntryDescriptor<Byte>( "Enabled", "Enabled", "Enabled", (Byte)OamExtensionSetState.Enabled ),
                new EnumEntryDescriptor<Byte>( "Capture", "Capture", "Capture all OAM and forward to host", (Byte)OamExtensionSetState.Capture ),
            };
        }
    }

}
