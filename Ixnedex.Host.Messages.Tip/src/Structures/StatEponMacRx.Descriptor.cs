/*
 * Provides the framework's view of the byte-coded StatEponMacRx enumeration, which lists the
 * statistic elements of the EponMacRx group. Apart from the fixed names, description, Statistics
 * category and non-flags marker, all of its content is the entry table returned by GetEntries.
 * Each entry pairs a byte code with a short name, a spaced display name and a description. It is
 * the largest of the EPON element tables, with codes 0 through 18 and the shared All code 255.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Byte is the underlying type, so codes are limited to 0 to 255, and 255 is already taken by
    /// All.
    /// </summary>
    internal sealed class StatEponMacRxDescriptor : EnumDescriptor<StatEponMacRx, byte>
    {
        public override string ShortName
        {
            get { return "StatEponMacRx"; }
        }

        /// <summary>
        /// LongName spells the acronyms in capitals, 'EPON' and 'MAC', while ShortName keeps the
        /// type's own casing.
        /// </summary>
        public override string LongName
        {
            get { return "Stat EPON MAC Rx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'EponMacRx' group"; }
        }

        /// <summary>
        /// The same Statistics category is returned by every other descriptor in this set,
        /// including the group enum and the StatId structure.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// Returning false marks the codes as plain values; with 18 counters besides None, one bit
        /// per element would need 18 bits, more than a byte holds.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        /// <summary>
        /// Display names are written by hand rather than derived from the short name; for example,
        /// LlidError is shown as 'LLID Error'.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 1 to 18 are contiguous: data traffic first (1 to 8), then MPCP and REPORT
            // counts (9 to 12), OAM (13, 14), LLID mismatches (15, 16) and registration (17, 18).
            // LlidError (15) and DropUngranted (16) are separate counters even though both
            // descriptions concern unmatched LLIDs. Codes 19 to 254 are free; a new counter would
            // take 19, placed before All to keep the ascending order.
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
                    "Number of DATA bytes received globally",
                    1
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Frames",
                    "Frames",
                    "Number of DATA frames received globally",
                    2
                ),
                new EnumEntryDescriptor<byte>
                (
                    "UnicastFrames",
                    "Unicast Frames",
                    "Unicast frames received globally",
                    3
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MulticastFrames",
                    "Multicast Frames",
                    "Multicast frames received",
                    4
                ),
                new EnumEntryDescriptor<byte>
                (
                    "BroadcastFrames",
                    "Broadcast Frames",
                    "Broadcast frames received",
                    5
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Undersize",
                    "Undersize",
                    "Number of frames received with length < 64 bytes",
                    6
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Oversize",
                    "Oversize",
                    "Number of frames received with length > configured maximum frame size (globally)",
                    7
                ),
                new EnumEntryDescriptor<byte>
                (
                    "CrcError",
                    "Crc Error",
                    "Number of frames received that have a CRC32 error",
                    8
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MpcpFrames",
                    "Mpcp Frames",
                    "Number of MPCP frames received",
                    9
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MpcpBytes",
                    "Mpcp Bytes",
                    "Number of MPCP Bytes received",
                    10
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Reports",
                    "Reports",
                    "Number of REPORT frames received",
                    11
                ),
                new EnumEntryDescriptor<byte>
                (
                    "ReportAbort",
                    "Report Abort",
                    "Number of REPORT frames aborted due to CRC error or not matching the expected LLID",
                    12
                ),
                new EnumEntryDescriptor<byte>
                (
                    "OamFrames",
                    "Oam Frames",
                    "Number of OAM frames received",
                    13
                ),
                new EnumEntryDescriptor<byte>
                (
                    "OamBytes",
                    "Oam Bytes",
                    "Number of OAM bytes received",
                    14
                ),
                new EnumEntryDescriptor<byte>
                (
                    "LlidError",
                    "LLID Error",
                    "Number of frames received whose LLID cannot be matched",
                    15
                ),
                new EnumEntryDescriptor<byte>
                (
                    "DropUngranted",
                    "Drop Ungranted",
                    "Number of frames dropped because the LLID did not match the expected LLID",
                    16
                ),
                new EnumEntryDescriptor<byte>
                (
                    "RegisterReq",
                    "Register Req",
                    "Number of register requests received",
                    17
                ),
                new EnumEntryDescriptor<byte>
                (
                    "RegisterAck",
                    "Register Ack",
                    "Number of register ACKs received",
                    18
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
