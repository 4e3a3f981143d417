/*
 * Defines the one-byte codes of the information TLV types, and a descriptor that hands them to the
 * message framework under the Misc category as named entries with display names and byte values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum InfoTlvType : byte
    {
        End = 0x00,
        Local = 0x01,
        Remote = 0x02,
        OrganizationSpecific = 0xFE,
    }
    internal class InfoTlvTypeDescriptor : EnumDescriptor<InfoTlvType, byte>
    {
        public InfoTlvTypeDescriptor()
            : base("InfoTlvType", "Information TLV Type", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The list is written out by hand, so a member added to InfoTlvType is listed only
            // once it also gets its own entry here.
            return new EnumEntryDescriptor<byte>[] {
            new EnumEntryDescriptor<byte>("End", "End", "", (byte)InfoTlvType.End),
            new EnumEntryDescriptor<byte>("Local", "Local", "", (byte)InfoTlvType.Local),
            new EnumEntryDescriptor<byte>("Remote", "Remote", "", (byte)InfoTlvType.Remote),
            new EnumEntryDescriptor<byte>("OrganizationSpecific", "Organization Specific", "", (byte)InfoTlvType.OrganizationSpecific),
            };
        }
    }
}
