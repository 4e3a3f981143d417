/*
 * Describes the TftpSessionType enum to the message framework: the base constructor gives its
 * name, display name, description and category, and GetEntries lists each value with a name,
 * display label, description and the byte cast from the enum.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TftpSessionTypeDescriptor : EnumDescriptor<TftpSessionType, byte>
    {
        public TftpSessionTypeDescriptor()
            : base("TftpSessionType", "Tftp Session Type", "Possible types of TFTP upgrade sessions", Categories.Tftp, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each call builds a fresh array of five entries in this order; the byte values come
            // straight from the enum, so renumbering the enum changes them here too.
            return new EnumEntryDescriptor<byte>[]{
                new EnumEntryDescriptor<byte>("None", "None", "None, use for testing TFTP sessions...", (byte)TftpSessionType.None),
                new EnumEntryDescriptor<byte>("IxnedexOnu", "Ixnedex ONU", "Ixnedex ONU", (byte)TftpSessionType.IxnedexOnu),
                new EnumEntryDescriptor<byte>("IxnedexOlt", "Ixnedex OLT", "Ixnedex OLT", (byte)TftpSessionType.IxnedexOlt),
                new EnumEntryDescriptor<byte>("Lorretor", "Lorretor", "LORRETOR", (byte)TftpSessionType.Lorretor),
                new EnumEntryDescriptor<byte>("TelbezoOnu", "TelbezoOnu", "TELBEZO ONU", (byte)TftpSessionType.TelbezoOnu)
            };
        }
    }
}
