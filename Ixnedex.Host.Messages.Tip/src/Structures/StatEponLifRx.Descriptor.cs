/*
 * Tells the message framework how to name and display the byte-coded StatEponLifRx enumeration,
 * the statistic elements of the EponLifRx group. The descriptor is read-only metadata: fixed
 * names, a description, the Statistics category, a non-flags marker and a table of entries. Each
 * entry maps a byte code to a short name, a spaced display name and a description. The table is
 * rebuilt on each GetEntries call and holds codes 0 to 14 plus 255.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The enum's underlying type is byte, so every code in the entry table must lie between 0 and
    /// 255.
    /// </summary>
    internal sealed class StatEponLifRxDescriptor : EnumDescriptor<StatEponLifRx, byte>
    {
        /// <summary>
        /// ShortName has no spaces and matches the enum type name; LongName is the spaced display
        /// form with EPON in capitals.
        /// </summary>
        public override string ShortName
        {
            get { return "StatEponLifRx"; }
        }

        public override string LongName
        {
            get { return "Stat EPON Lif Rx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'EponLifRx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// False because codes are whole values rather than bit sets, so 3 means Crc8Err, not Byte
        /// (1) combined with Frame (2).
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 1 to 14 are this group's own counters, listed in ascending order. None (0) and
            // All (255) carry the same names, codes and descriptions as in the other element
            // tables: 0 marks 'not processed', and 255, the largest byte value, requests every
            // statistic in the group. Codes 15 to 254 have no entry. A new counter would take the
            // next free code, 15, placed before All to keep the table in code order as it is now.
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
                    "Byte",
                    "Byte",
                    "Bytes Received by the Line Coder",
                    1
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Frame",
                    "Frame",
                    "Frames Received",
                    2
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Crc8Err",
                    "Crc8 Err",
                    "Number of packets with a Crc8 error",
                    3
                ),
                new EnumEntryDescriptor<byte>
                (
                    "ErrPkt",
                    "Err Pkt",
                    "Bad Packets",
                    4
                ),
                new EnumEntryDescriptor<byte>
                (
                    "CodeErr",
                    "Code Err",
                    "Packets received with a line coding error",
                    5
                ),
                new EnumEntryDescriptor<byte>
                (
                    "FecBlkOk",
                    "Fec Blk Ok",
                    "Count of FEC blocks with no errors",
                    6
                ),
                new EnumEntryDescriptor<byte>
                (
                    "FecBlkCor",
                    "Fec Blk Cor",
                    "Count of FEC blocks with correctable errors",
                    7
                ),
                new EnumEntryDescriptor<byte>
                (
                    "FecBlkUnCor",
                    "Fec Blk Un Cor",
                    "Count of FEC blocks with Uncorrectable errors",
                    8
                ),
                new EnumEntryDescriptor<byte>
                (
                    "FecCorByte",
                    "Fec Cor Byte",
                    "Count of FEC correctable bytes. (data only)",
                    9
                ),
                new EnumEntryDescriptor<byte>
                (
                    "PostFecFrame",
                    "Post Fec Frame",
                    "“Good” frames after FEC logic (excludes MPCP and OAM)",
                    10
                ),
                new EnumEntryDescriptor<byte>
                (
                    "PostFecBadFrame",
                    "Post Fec Bad Frame",
                    "“Bad” frames after FEC logic (excludes MPCP and OAM)",
                    11
                ),
                new EnumEntryDescriptor<byte>
                (
                    "PreFecFrame",
                    "Pre Fec Frame",
                    "Number of Data Frames passing CRC32 check before FEC processing–DATA means it excludes MPCP and OAM",
                    12
                ),
                new EnumEntryDescriptor<byte>
                (
                    "PreFecBadFrame",
                    "Pre Fec Bad Frame",
                    "Number of Data Frames failing CRC32 check before FEC processing–DATA means it excludes MPCP and OAM",
                    13
                ),
                new EnumEntryDescriptor<byte>
                (
                    "LaserIdlePower",
                    "Laser Idle Power",
                    "Laser idle power",
                    14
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
