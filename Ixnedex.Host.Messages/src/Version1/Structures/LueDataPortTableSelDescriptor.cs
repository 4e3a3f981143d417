/*
 * Describes the byte-valued LueDataPortTableSel enumeration to the message framework. The base
 * constructor supplies its name, display name, empty description, developer category and a false
 * flag. GetEntries lists each named value with its display text.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class LueDataPortTableSelDescriptor : EnumDescriptor<LueDataPortTableSel, byte>
    {
        public LueDataPortTableSelDescriptor() : base("LueDataPortTableSel", "Lue Data Port Table Sel", "", Categories.Developer, false) { }

        /// <summary>
        /// Each entry pairs a code name and a display name with an empty description and its byte
        /// value.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on each call. Values run 0 through 10 without gaps, then the
            // last entry jumps to 16, so a byte of 11 to 15 has no entry in this list.
            return new []
            {
                new EnumEntryDescriptor<byte>( "TableSelBinary", "Table Sel Binary", "",  0),
                new EnumEntryDescriptor<byte>( "TableSelStatistics", "Table Sel Statistics", "", 1),
                new EnumEntryDescriptor<byte>( "TableSelLinearChn1", "Table Sel Linear Chn1", "", 2),
                new EnumEntryDescriptor<byte>( "TableSelLinearChn2", "Table Sel Linear Chn2", "", 3),
                new EnumEntryDescriptor<byte>( "TableSelLinearChn3", "Table Sel Linear Chn3", "", 4),
                new EnumEntryDescriptor<byte>( "TableSelLinearChn4", "Table Sel Linear Chn4", "", 5),
                new EnumEntryDescriptor<byte>( "TableSelFifoRamChn1", "Table Sel Fifo Ram Chn1", "", 6),
                new EnumEntryDescriptor<byte>( "TableSelFifoRamChn2", "Table Sel Fifo Ram Chn2", "", 7),
                new EnumEntryDescriptor<byte>( "TableSelFifoRamChn3", "Table Sel Fifo Ram Chn3", "", 8),
                new EnumEntryDescriptor<byte>( "TableSelFifoRamChn4", "Table Sel Fifo Ram Chn4", "", 9),
                new EnumEntryDescriptor<byte>( "TableSelReserved", "Table Sel Reserved", "", 10),
                new EnumEntryDescriptor<byte>( "TableSelInvalid", "Table Sel Invalid", "", 16)
            };
        }

    }
}
