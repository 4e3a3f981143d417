/*
 * Describes the OnuRstpBridgeMode enumeration to the message framework under the Rstp category,
 * with three modes stored as a byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuRstpBridgeModeDescriptor : EnumDescriptor<OnuRstpBridgeMode, byte>
    {
        public override string ShortName { get { return "OnuRstpBridgeMode"; } }

        public override string LongName { get { return "ONU Rstp Bridge Mode"; } }

        public override string Description { get { return "RSTP bridging modes"; } }

        public override ICategory Category { get { return Categories.Rstp; } }

        public override bool Flags { get { return false; } }

        /// <summary>
        /// Returns a new array on each call, ordered by value: Disabled is 0, PassThrough is 1 and
        /// Enabled is 2.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Disabled", "Disabled", "RSTP disabled", 0),
                new EnumEntryDescriptor<byte>("PassThrough", "Pass Through", "RSTP pass-through", 1),
                new EnumEntryDescriptor<byte>("Enabled", "Enabled", "RSTP enabled", 2),
            };
        }
    }
}
