/*
 * Gives the message framework the byte code for each TelbezoBranch member, along with its name and
 * display label. ManagementObject (0x37) is the branch that
 * TelbezoEmptyVarContainerManagementObject pins its Branch to.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoBranchDescriptor : EnumDescriptor<TelbezoBranch, byte>
    {
        public TelbezoBranchDescriptor()
            :
                base("TelbezoBranch", "TELBEZO Branch", "", Categories.Misc, false)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // ExtAttribute and ExtAction are Attribute and Action with the 0xC0 bits set: 0x07 |
            // 0xC0 = 0xC7, and 0x09 | 0xC0 = 0xC9.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("End", "End", "", (byte)0),

                new EnumEntryDescriptor<byte>("Attribute", "Attribute", "", (byte)0x07),

                new EnumEntryDescriptor<byte>("Action", "Action", "", (byte)0x09),

                new EnumEntryDescriptor<byte>("OldManagementObject", "Old Management Object", "", (byte)0x36),

                new EnumEntryDescriptor<byte>("ManagementObject", "Management Object", "", (byte)0x37),

                new EnumEntryDescriptor<byte>("ExtAttribute", "Ext Attribute", "", (byte)0xC7),

                new EnumEntryDescriptor<byte>("ExtAction", "Ext Action", "", (byte)0xC9),
            };
        }
    }
}
