/*
 * Describes the byte-backed LueDataPortTableSel enumeration to the message framework: its names,
 * developer category, and list of named byte values.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class LueDataPortTableSelDescriptor : EnumDescriptor<LueDataPortTableSel, Byte>
    {
        public override string ShortName
        {
            get { return "LueDataPortTableSel"; }
        }

        public override string LongName
        {
            get { return "Lue Data Port Table Sel"; }
        }

        public override string Description
        {
            get { return "LUE Data port table select"; }
        }

        public override ICategory Category
        {
            get { return Categories.Developer; }
        }

        /// <summary>
        /// Returns false. The values could not serve as bit flags in any case, because 0x03 equals
        /// 0x01 OR 0x02 and would read as two other entries combined.
        /// </summary>
        public override Boolean Flags
        {
            get { return false; }
        }


        /// <summary>
        /// Returns a new 12-entry array on each call. The values run consecutively from 0x00
        /// through 0x0A, then TableSelInvalid sits at 0x10, so bytes 0x0B to 0x0F and anything
        /// above 0x10 have no named entry. Every entry has an empty description string.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new EnumEntryDescriptor<Byte>[]
            {
                new EnumEntryDescriptor<Byte>("TableSelBinary", "Table Sel Binary", "", 0x00),
                new EnumEntryDescriptor<Byte>("TableSelStatistics", "Table Sel Statistics", "", 0x01),
                new EnumEntryDescriptor<Byte>("TableSelLinearChn1", "Table Sel Linear Chn1", "", 0x02),
                new EnumEntryDescriptor<Byte>("TableSelLinearChn2", "Table Sel Linear Chn2", "", 0x03),
                new EnumEntryDescriptor<Byte>("TableSelLinearChn3", "Table Sel Linear Chn3", "", 0x04),
                new EnumEntryDescriptor<Byte>("TableSelLinearChn4", "Table Sel Linear Chn4", "", 0x05),
                new EnumEntryDescriptor<Byte>("TableSelFifoRamChn1", "Table Sel Fifo Ram Chn1", "", 0x06),
                new EnumEntryDescriptor<Byte>("TableSelFifoRamChn2", "Table Sel Fifo Ram Chn2", "", 0x07),
                new EnumEntryDescriptor<Byte>("TableSelFifoRamChn3", "Table Sel Fifo Ram Chn3", "", 0x08),
                new EnumEntryDescriptor<Byte>("TableSelFifoRamChn4", "Table Sel Fifo Ram Chn4", "", 0x09),
                new EnumEntryDescriptor<Byte>("TableSelReserved", "Table Sel Reserved", "", 0x0A),
                new EnumEntryDescriptor<Byte>("TableSelInvalid", "Table Sel Invalid", "", 0x10)
            };
        }
    }
}
