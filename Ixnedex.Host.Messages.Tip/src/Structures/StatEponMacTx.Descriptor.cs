/*
 * Supplies display metadata for the byte-coded StatEponMacTx enumeration, the statistic elements
 * of the EponMacTx group. It has fixed names, a description, the Statistics category and a
 * non-flags marker. It also returns a freshly built table in which each entry pairs a byte code
 * with a short name, a spaced display name and a description. Codes run 0 to 15, followed by the
 * shared All code 255.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The underlying type is byte: the codes here fit in one byte, and 255 is reserved for All.
    /// </summary>
    internal sealed class StatEponMacTxDescriptor : EnumDescriptor<StatEponMacTx, byte>
    {
        public override string ShortName
        {
            get { return "StatEponMacTx"; }
        }

        /// <summary>
        /// Display form, with EPON and MAC in capitals as in the receive-side table.
        /// </summary>
        public override string LongName
        {
            get { return "Stat EPON MAC Tx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'EponMacTx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// A plain enumeration, not a bit set: 6 means MpcpFrames, not Frames (2) combined with
        /// MulticastFrames (4).
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        /// <summary>
        /// Entries are in ascending code order with no gaps between 0 and 15.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The element codes differ from the receive table for the same kinds of count.
            // MpcpFrames is 6 here but 9 in StatEponMacRx, and Reports is 15 here but 11 there, so
            // a code has meaning only together with its group. RegisterReq, RegisterAck and
            // Reports (13 to 15) are listed although their descriptions say the count is always 0,
            // so those codes still have a named entry. MpcpDiscoveryTimeouts (8) and
            // MpcpDiscoveryWindows (9) have no counterpart in StatEponMacRx. Codes 16 to 254 are
            // unassigned.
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
                    "Number of DATA bytes transmitted globally",
                    1
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Frames",
                    "Frames",
                    "Number of DATA frames transmitted globally",
                    2
                ),
                new EnumEntryDescriptor<byte>
                (
                    "UnicastFrames",
                    "Unicast Frames",
                    "Number of Unicast frames transmitted",
                    3
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MulticastFrames",
                    "Multicast Frames",
                    "Number of Multicast frames transmitted",
                    4
                ),
                new EnumEntryDescriptor<byte>
                (
                    "BroadcastFrames",
                    "Broadcast Frames",
                    "Number of Broadcast frames transmitted",
                    5
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MpcpFrames",
                    "Mpcp Frames",
                    "Number of MPCP frames transmitted",
                    6
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MpcpBytes",
                    "Mpcp Bytes",
                    "Number of MPCP bytes transmitted",
                    7
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MpcpDiscoveryTimeouts",
                    "Mpcp Discovery Timeouts",
                    "Number of Discovery windows that receive no response within a time period",
                    8
                ),
                new EnumEntryDescriptor<byte>
                (
                    "MpcpDiscoveryWindows",
                    "Mpcp Discovery Windows",
                    "Number of MPCP discovery windows granted",
                    9
                ),
                new EnumEntryDescriptor<byte>
                (
                    "GateFrames",
                    "Gate Frames",
                    "Number of GATE frames transmitted",
                    10
                ),
                new EnumEntryDescriptor<byte>
                (
                    "OamFrames",
                    "Oam Frames",
                    "Number of OAM Frames transmitted",
                    11
                ),
                new EnumEntryDescriptor<byte>
                (
                    "OamBytes",
                    "Oam Bytes",
                    "Number of OAM bytes transmitted",
                    12
                ),
                new EnumEntryDescriptor<byte>
                (
                    "RegisterReq",
                    "Register Req",
                    "Number of register requests transmitted (always 0)",
                    13
                ),
                new EnumEntryDescriptor<byte>
                (
                    "RegisterAck",
                    "Register Ack",
                    "Number of register ACKs transmitted (always 0)",
                    14
                ),
                new EnumEntryDescriptor<byte>
                (
                    "Reports",
                    "Reports",
                    "Number of MPCP REPORT frames transmitted (always 0)",
                    15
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
