using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures {
    /// <summary>
    /// The opcode (enum) for ARP request/reply
    /// </summary>
    public enum ArpOpCode : byte {
        /// <summary>
        /// Values are the on-wire byte codes; the descriptor lists them again and must stay in
        /// step.
        /// </summary>
        Request = 1,
        Reply = 2,
    }

    /// <summary>
    /// Filed under the alarms category.
    /// </summary>
    internal class ArpOpCodeDescriptor : EnumDescriptor<ArpOpCode, byte> {
        public ArpOpCodeDescriptor() : base("ArpOpCode", "ARP Op Code", "ARP operation code", Categories.Alarms, false) {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[2];
            entries[0] = new EnumEntryDescriptor<byte>("Request", "Request", "", 1);
            entries[1] = new EnumEntryDescriptor<byte>("Reply", "Reply", "", 2);
            return entries;
        }
    }
}
