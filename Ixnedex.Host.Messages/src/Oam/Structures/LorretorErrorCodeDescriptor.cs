/*
 * Describes the LorretorErrorCode enum to the framework as seven named entries over a ushort
 * value. Each entry has a name, a display name, an empty description and its numeric value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591 // Disable missing doc comment warnings. Justification: Auto-generated Descriptor.
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LorretorErrorCodeDescriptor : EnumDescriptor<LorretorErrorCode, ushort>
    {
        public LorretorErrorCodeDescriptor()
            : base("LorretorErrorCode", "LORRETOR Error Code", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // A new array is built on each call. OK is 0x0000, and every other code has a zero low
            // byte, for example BadSize 0x0600 and NotStarted 0x1200. The values are listed in
            // ascending order.
            return new EnumEntryDescriptor<ushort>[]
                       {
                           new EnumEntryDescriptor<ushort>("OK", "OK", "", (ushort) 0x0000),
                           new EnumEntryDescriptor<ushort>("BadSize", "Bad Size", "", (ushort) 0x0600),
                           new EnumEntryDescriptor<ushort>("BadBlockIndex", "Bad Block Index", "", (ushort) 0x0800),
                           new EnumEntryDescriptor<ushort>("BadCrc", "Bad CRC", "", (ushort) 0x0900),
                           new EnumEntryDescriptor<ushort>("UnknownType", "Unknown Type", "", (ushort) 0x0E00),
                           new EnumEntryDescriptor<ushort>("NoHeaderReceive", "No Header Receive", "", (ushort) 0x1100),
                           new EnumEntryDescriptor<ushort>("NotStarted", "Not Started", "", (ushort) 0x1200),
                       };
        }
    }
}
#pragma warning restore 1591 // Restore missing doc comment warnings.
