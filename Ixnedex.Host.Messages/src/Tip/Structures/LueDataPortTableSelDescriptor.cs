/*
 * Tells the message framework how each byte value of LueDataPortTableSel maps to a code name, a
 * display name and a description, under the Developer category. The constructor hands the
 * type-level names, category and flag to the EnumDescriptor base, and GetEntries supplies the
 * per-value table. The descriptor keeps no state of its own beyond what it passes to the base at
 * construction, so no call order is needed once it is built.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Values 0 to 10 are contiguous, and TableSelInvalid sits apart at 16, so 11 to 15 have no
    /// entry. Linear channel n is n + 1 and FIFO RAM channel n is n + 5. For example, Chn3 is 4 for
    /// linear and 8 for FIFO RAM.
    /// </summary>
    internal class LueDataPortTableSelDescriptor : EnumDescriptor<LueDataPortTableSel,Byte>
    {
        /// <summary>
        /// The first argument is the same text as the enum type name, and the second is that name
        /// split into words. The last argument is false here, as in OltDiagnosticTestTypeDescriptor
        /// and MpcpRegGateModeDescriptor, while MulticastGroupLeaveStateDescriptor passes true.
        /// </summary>
        public LueDataPortTableSelDescriptor()
            : base("LueDataPortTableSel",
                    "Lue Data Port Table Sel",
                    "LUE Data port table select",
                    Categories.Developer,
                    false)
		{
		}

		/// <summary>
		/// Builds a new twelve-entry array on every call, in ascending byte order, so no two
		/// callers share an array. Display names are the code names split at word boundaries:
		/// TableSelFifoRamChn2, for example, becomes Table Sel Fifo Ram Chn2. A byte such as 12
		/// falls in the gap below TableSelInvalid and matches none of the entries.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
                // Each Byte must equal the LueDataPortTableSel member with the same name. Every
                // entry has an empty description.
                return new EnumEntryDescriptor<Byte>[]{
                   new EnumEntryDescriptor<Byte>(
                        "TableSelBinary",
                        "Table Sel Binary",
                        "",
                        0
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelStatistics",
                        "Table Sel Statistics",
                        "",
                        1
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelLinearChn1",
                        "Table Sel Linear Chn1",
                        "",
                        2
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelLinearChn2",
                        "Table Sel Linear Chn2",
                        "",
                        3
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelLinearChn3",
                        "Table Sel Linear Chn3",
                        "",
                        4
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelLinearChn4",
                        "Table Sel Linear Chn4",
                        "",
                        5
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelFifoRamChn1",
                        "Table Sel Fifo Ram Chn1",
                        "",
                        6
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelFifoRamChn2",
                        "Table Sel Fifo Ram Chn2",
                        "",
                        7
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelFifoRamChn3",
                        "Table Sel Fifo Ram Chn3",
                        "",
                        8
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelFifoRamChn4",
                        "Table Sel Fifo Ram Chn4",
                        "",
                        9
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelReserved",
                        "Table Sel Reserved",
                        "",
                        10
                        ),
                    new EnumEntryDescriptor<Byte>(
                        "TableSelInvalid",
                        "Table Sel Invalid",
                        "",
                        16
                        )
                };
		}
    }
}
