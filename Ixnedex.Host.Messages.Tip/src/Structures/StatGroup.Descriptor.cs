/*
 * Gives the message framework display metadata for StatGroup, the ushort-coded enumeration of
 * statistic groups. Besides fixed names, a description, the Statistics category and a non-flags
 * marker, it returns a table pairing each group code with a short name, a spaced display name and
 * a description. The groups cover OLT line interface, MAC, NNI, link and queue counters, and ONU
 * port, link and queue counters. They also cover IGMP, overload and capture counts, and
 * lookup-engine user statistics, coded 10 through 30.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Unlike the element enums, which are byte-based, the group enum uses ushort, so group codes
    /// are 16-bit values.
    /// </summary>
    internal sealed class StatGroupDescriptor : EnumDescriptor<StatGroup, ushort>
    {
        public override string ShortName
        {
            get { return "StatGroup"; }
        }

        public override string LongName
        {
            get { return "Stat Group"; }
        }

        public override string Description
        {
            get { return "Possible statistic groups"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// Codes are single groups, not bits: each code names exactly one group, for example 14 is
        /// NniRx.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        /// <summary>
        /// The table is built anew on every call; a new group would take code 31 to keep it
        /// contiguous and in order.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Codes 10 to 30 are contiguous, with nothing below 10 or above 30, and unlike the
            // element tables there is no None (0) or All (255) entry. EponLifRx (10), EponLifTx
            // (11), EponMacRx (12) and EponMacTx (13) share their names with the element enums
            // whose descriptions say they belong to those groups. StatElemUnknown describes itself
            // as a catch-all for stat identifiers in an unknown group.
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>
                (
                    "EponLifRx",
                    "EPON Lif Rx",
                    "OLT EPON line interface receive stats",
                    10
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "EponLifTx",
                    "EPON Lif Tx",
                    "OLT EPON line interface transmit stats",
                    11
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "EponMacRx",
                    "EPON MAC Rx",
                    "OLT EPON MAC receive stats",
                    12
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "EponMacTx",
                    "EPON MAC Tx",
                    "OLT EPON MAC transmit stats",
                    13
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "NniRx",
                    "Nni Rx",
                    "OLT NNI receive stats",
                    14
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "NniTx",
                    "Nni Tx",
                    "OLT NNI transmit stats",
                    15
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "LinkRx",
                    "Link Rx",
                    "OLT logical link receive stats",
                    16
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "LinkTx",
                    "Link Tx",
                    "OLT logical link transmit stats",
                    17
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "UniRx",
                    "Uni Rx",
                    "ONU UNI port receive stats",
                    18
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "UniTx",
                    "Uni Tx",
                    "ONU UNI port transmit stats",
                    19
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "OnuEponRx",
                    "ONU EPON Rx",
                    "ONU EPON port receive stats",
                    20
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "OnuEponTx",
                    "ONU EPON Tx",
                    "ONU EPON port transmit stats",
                    21
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "OnuLinkRx",
                    "ONU Link Rx",
                    "ONU logical link receive stats",
                    22
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "OnuLinkTx",
                    "ONU Link Tx",
                    "ONU logical link transmit stats",
                    23
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "OnuQueue",
                    "ONU Queue",
                    "ONU queue receive stats",
                    24
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "OltQueue",
                    "OLT Queue",
                    "All OLT queue stats",
                    25
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "IgmpGlobal",
                    "IGMP Global",
                    "Global IGMP stats",
                    26
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "IgmpDomain",
                    "IGMP Domain",
                    "Domain-level IGMP stats",
                    27
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "Dos",
                    "Dos",
                    "Lost frames for apps due to processor overload",
                    28
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "AppCapture",
                    "App Capture",
                    "Per applicaton statsitics for frames captured to processor",
                    29
                ),
                new EnumEntryDescriptor<ushort>
                (
                    "LueUser",
                    "Lue User",
                    "User-defined stats generated by the OLT Lookup Engine",
                    30
                ),
            };
        }
    }
}
