/*
 * Lists the six values of the TekBranch enum for the message framework, each stored as a byte, so
 * generic code can map between raw bytes, entry names and display names.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TekBranchDescriptor : EnumDescriptor<TekBranch, byte>
    {
        public TekBranchDescriptor()
            : base("TekBranch", "Tek Branch", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry pairs a name, a display name, an empty description and the enum member
            // cast to byte. A TekBranch member with no matching entry here is not listed by this
            // descriptor.
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("End", "End", "", (byte)TekBranch.End),
                new EnumEntryDescriptor<byte>("Object", "Object", "", (byte)TekBranch.Object),
                new EnumEntryDescriptor<byte>("Package", "Package", "", (byte)TekBranch.Package),
                new EnumEntryDescriptor<byte>("NameBinding", "Name Binding", "", (byte)TekBranch.NameBinding),
                new EnumEntryDescriptor<byte>("Attribute", "Attribute", "", (byte)TekBranch.Attribute),
                new EnumEntryDescriptor<byte>("Action", "Action", "", (byte)TekBranch.Action)
            };
            return entries;
        }
    }
}
