/*
 * Defines the four one-byte TELBEZO multicast VLAN operation codes, 0 through 3, and a descriptor
 * that lists them by name and byte value for the message framework.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMulticastVlanOperation : byte
    {
        Delete = 0x00,
        Add = 0x01,
        Clear = 0x02,
        List = 0x03,
    }
    /// <summary>
    /// Lists the operations for editing; this one sits under Misc rather than Telbezo.
    /// </summary>
    internal class TelbezoMulticastVlanOperationDescriptor : EnumDescriptor<TelbezoMulticastVlanOperation, byte>
    {
        public TelbezoMulticastVlanOperationDescriptor()
            : base("TelbezoMulticastVlanOperation", "TELBEZO Multicast VLAN Operation", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries follow the enum's order with empty descriptions, and each value is cast to
            // byte, so a new operation needs both an enum member and an entry here to be listed.
            return new EnumEntryDescriptor<byte>[] {
            new EnumEntryDescriptor<byte>("Delete", "Delete", "", (byte)TelbezoMulticastVlanOperation.Delete),
            new EnumEntryDescriptor<byte>("Add", "Add", "", (byte)TelbezoMulticastVlanOperation.Add),
            new EnumEntryDescriptor<byte>("Clear", "Clear", "", (byte)TelbezoMulticastVlanOperation.Clear),
            new EnumEntryDescriptor<byte>("List", "List", "", (byte)TelbezoMulticastVlanOperation.List),
            };
        }
    }
}
