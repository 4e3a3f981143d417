/*
 * Supplies display metadata for the byte-coded StatEponLifTx enumeration, the statistic elements
 * of the EponLifTx group. It provides names, a description, the Statistics category, a non-flags
 * marker and an entry table. Each entry maps a byte code to a short name, a display name and a
 * description, and the table is built anew on every GetEntries call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatEponLifTxDescriptor : EnumDescriptor<StatEponLifTx, byte>
    {
        public override string ShortName
        {
            get { return "StatEponLifTx"; }
        }

        public override string LongName
        {
            get { return "Stat EPON Lif Tx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'EponLifTx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// Not a flags enum: each code is a single element, so 5 is LaserVcc and not Bytes (1)
        /// together with LaserPower (4).
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes run 0 to 7 with no gaps, then jump to All at 255; 8 to 254 are unassigned.
            // None and All reuse the names, codes and descriptions found in the other element
            // tables. The entries for codes 4 to 7 describe laser readings rather than traffic
            // counts.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>
                (
                    "None",
                    "None",
                    "Common to all groups, this indicates 'not processed'",
                    0
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Bytes",
                    "Bytes",
                    "Bytes Transmitted by the Line Coder",
                    1
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Frames",
                    "Frames",
                    "Frames Transmitted",
                    2
                ),
                new EnumEntryDescriptor<byte>
                (
                    "FecBlk",
                    "Fec Blk",
                    "FEC Blocks transmitted",
                    3
                ),
                new EnumEntryDescriptor<byte>
                (
                    "LaserPower",
                    "Laser Power",
                    "Laser power",
                    4
                ),
                new EnumEntryDescriptor<byte>
                (
                    "LaserVcc",
                    "Laser Vcc",
                    "Laser VCC",
                    5
                ),
                new EnumEntryDescriptor<byte>
                (
                    "LaserBias",
                    "Laser Bias",
                    "Laser bias",
                    6
                ),
                new EnumEntryDescriptor<byte>
                (
                    "LaserTemp",
                    "Laser Temp",
                    "Laser temperature",
                    7
                ),
                new EnumEntryDescriptor<byte>
                (
                    "All",
                    "All",
                    "Common to all groups, this indicates 'report all stats in this group'",
                    255
                ),
            };
        }
    }
}
