/*
 * Describes the HoldoverFlags value as a byte for the message framework, with one named flag,
 * ReRangeEnable, at value 1.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region HoldoverFlagsDescriptor

    internal class HoldoverFlagsDescriptor : EnumDescriptor<HoldoverFlags, byte>
    {
        public HoldoverFlagsDescriptor()
            : base("HoldoverFlags", "Holdover Flags", "Options for ONU holdover", Categories.ProtectionSwitching, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Only value 1 has an entry here; no other bit of the byte is named.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("ReRangeEnable", "Re-Range Enable", "Send Register Requests for Dynamic Re-ranging of ONUs during protection Switch", (byte)1),
           };
        }
    }

    #endregion HoldoverFlagsDescriptor
}
