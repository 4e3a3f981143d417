/*
 * Describes the TelbezoIadOperation enum to the message framework as UInt32-backed entries, and
 * GetEntries returns its three members together with their display texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TelbezoIadOperationDescriptor : EnumDescriptor<TelbezoIadOperation, UInt32>
    {
        public TelbezoIadOperationDescriptor()
            : base("TelbezoIadOperation", "TELBEZO IAD Operation", "TELBEZO 2.1 IAD Operation", Categories.Misc, false) { }

        public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
        {
            // Values run 0, 1, 2 in listed order; a numeric value outside that set has no entry
            // here.
            return (new EnumEntryDescriptor<UInt32>[] {  new EnumEntryDescriptor<UInt32>("ReRegister", "ReRegister", "Re-Register for softswitch platform", 0),  new EnumEntryDescriptor<UInt32>("Logout", "Logout", "Logout from softswitch platform", 1),  new EnumEntryDescriptor<UInt32>("Reset", "Reset", "Reset, only for voice module", 2)   });
        }
    }
}
