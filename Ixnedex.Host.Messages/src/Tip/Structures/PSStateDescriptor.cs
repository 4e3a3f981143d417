/*
 * Describes the PSState enum to the message framework as a ushort-backed type in the
 * ProtectionSwitching category, created with true as the final flag. Its three entries use the
 * single-bit values 1, 2 and 4, so no entry has the value zero.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PSStateDescriptor : EnumDescriptor<PSState, ushort>
    {
        public PSStateDescriptor()
            : base("PSState", "PS State", "Protection Switching State", Categories.ProtectionSwitching, true)
        {
        }
        /// <summary>
        /// Returns a new array on each call, listing PonBActive, SigDetectA and SigDetectB.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[3]
            {
        new EnumEntryDescriptor<ushort>("PonBActive", "PON B Active", "PS State PON B Active", (ushort)1),
        new EnumEntryDescriptor<ushort>("SigDetectA", "Sig Detect A", "PS State Signal Detect A", (ushort)2),
        new EnumEntryDescriptor<ushort>("SigDetectB", "Sig Detect B", "PS State Signal Detect A", (ushort)4)
            };
        }
    }
}
