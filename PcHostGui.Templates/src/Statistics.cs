/*
 * Supplies display text and group lists for device statistics, each statistic being keyed by a
 * StatisticGroup plus a one-byte element number. GetAllGroups uses a TaggedLabel's type, port
 * type, app ID and inner label to choose which groups apply. GetElementsForGroup then lists that
 * group's element numbers, and GetElementName and GetElementDescription turn each number into
 * text. These three element methods share the private Names table, a dictionary filled once by a
 * long run of Add calls on the first lookup. GetGroupName maps a group to its heading through its
 * own switch, separate from that table. ConstructFromGroup builds a StatElemBase by unpacking a
 * small byte buffer that holds only the group code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniFormat;

using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using System.IO;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Static, and stateless apart from the lazily built Names table, so callers use it without
    /// creating an instance.
    /// </summary>
    public static class Statistics
    {
        /// <summary>
        /// Returns the heading for a group from a fixed switch that never reads the Names table. A
        /// group therefore needs a case here and entries in Populate to have both a heading and
        /// element names. All 21 groups that Populate fills have a case here.
        /// </summary>
        public static string GetGroupName(StatisticGroup group)
        {
            switch (group)
            {
                // The order of the cases has no effect on the result; each group value matches
                // exactly one case.
                case StatisticGroup.EponLifRx:
                    return "OLT EPON LIF Receive";
                case StatisticGroup.EponLifTx:
                    return "OLT EPON LIF Transmit";
                case StatisticGroup.EponMacRx:
                    return "OLT EPON MAC Receive";
                case StatisticGroup.EponMacTx:
                    return "OLT EPON MAC Transmit";
                case StatisticGroup.NniRx:
                    return "OLT NNI Receive";
                case StatisticGroup.NniTx:
                    return "OLT NNI Transmit";
                case StatisticGroup.LinkRx:
                    return "OLT Logical Link Receive";
                case StatisticGroup.LinkTx:
                    return "OLT Logical Link Transmit";
                case StatisticGroup.UniRx:
                    return "ONU UNI Receive";
                case StatisticGroup.UniTx:
                    return "ONU UNI Transmit";
                case StatisticGroup.OnuEponRx:
                    return "ONU EPON Receive";
                case StatisticGroup.OnuEponTx:
                    return "ONU EPON Transmit";
                case StatisticGroup.OnuLinkRx:
                    return "ONU Logical Link Receive";
                case StatisticGroup.OnuLinkTx:
                    return "ONU Logical Link Transmit";
                case StatisticGroup.OnuQueue:
                    return "ONU Queue";
                case StatisticGroup.OltQueue:
                    return "OLT Queue";
                case StatisticGroup.IgmpGlobal:
                    return "IP Multicast Global";
                case StatisticGroup.IgmpDomain:
                    return "IP Multicast Domain";
                case StatisticGroup.Dos:
                    return "Denial of Service (DOS)";
                case StatisticGroup.AppCapture:
                    return "App Capture";
                case StatisticGroup.LueUser:
                    return "LUE (User Defined)";
                // Any value without a case falls through to this text instead of throwing. That
                // includes a number cast to StatisticGroup that names no member.
                default:
                    return "Unknown Group";
            }
        }

        /// <summary>
        /// Looks up the short name for one element of a group. Names.GetEntry throws when the pair
        /// is not in the table, and the catch turns that into a placeholder that keeps the element
        /// number. For example, NniTx stops at element 16, so asking for NniTx element 17 returns
        /// "Unknown Statistic (17)".
        /// </summary>
        public static string GetElementName(StatisticGroup group, byte element)
        {
            try
            {
                // A new Key is built on every call. It matches the stored key only through Key's
                // overridden Equals and GetHashCode, not by reference.
                return Names.GetEntry(new Names.Key(group, element)).Name;
            }
            catch
            {
                // The catch has no filter, so any exception raised during the lookup produces this
                // text, not just a missing key. That includes an exception from the first-time
                // Populate.
                return string.Format("Unknown Statistic ({0})", element);
            }
        }

        /// <summary>
        /// Same lookup as GetElementName but returns the longer description. Its placeholder omits
        /// the element number, so two different unknown elements give identical text.
        /// </summary>
        public static string GetElementDescription(StatisticGroup group, byte element)
        {
            try
            {
                // Shares the lazily filled table with GetElementName, so whichever of the two runs
                // first pays the cost of Populate.
                return Names.GetEntry(new Names.Key(group, element)).Description;
            }
            catch
            {
                // Any failure in the lookup ends here, with no element number in the text.
                return "Unknown Statistic";
            }
        }

        /// <summary>
        /// Lists a group's element numbers by probing the table from 1 upward and stopping at the
        /// first number with no entry. The result is only the unbroken run that starts at 1.
        /// EponLifTx, filled with 1 to 7, yields 1 through 7. A group with no entries, or one
        /// missing element 1, yields an empty list.
        /// </summary>
        public static List<byte> GetElementsForGroup(StatisticGroup group)
        {
            // A fresh list on each call, so callers may change it freely.
            List<byte> ret = new List<byte>();

            // The bound i < 255 keeps the byte counter from wrapping. After 254 the increment
            // gives 255 and the loop ends, so element 255 is never returned and at most 254
            // elements can be listed. Element 0 is never probed.
            for (byte i = 1; i < 255; ++i)
            {
                // The loop stops at the first gap instead of skipping it, so a hole in a group's
                // numbering hides every element after it. Every group in Populate is numbered
                // without gaps. HasEntry is used here because GetEntry would throw.
                if (Names.HasEntry(new Names.Key(group, i)) == false) break;
                // Numbers are appended in ascending order, so the list is sorted.
                ret.Add(i);
            }

            // Empty when the group has no element 1, for example a StatisticGroup value that
            // Populate never adds.
            return ret;
        }

        /// <summary>
        /// Chooses the statistic groups for a labelled object. The choice rests on label.Type and,
        /// depending on the case, on PortType, AppID or the type of InnerLabel. Each branch returns
        /// a new array, so a caller may change it without affecting later calls. Combinations with
        /// no case give an empty array, never null. No branch returns LueUser.
        /// </summary>
        public static StatisticGroup[] GetAllGroups(TaggedLabel label)
        {
            // Every case returns directly, so no case falls through to the next.
            switch (label.Type)
            {
                // A whole-OLT label gets only the global multicast group.
                case TaggedLabelType.Olt:
                    return new StatisticGroup[] 
                        {
                            StatisticGroup.IgmpGlobal,
                        };
               
                case TaggedLabelType.OltPort:
                    // Only Epon is tested; any other port type on an OLT port gets the two NNI
                    // groups.
                    if (label.PortType == PortType.Epon)
                    {
                        // An Epon OLT port gets four groups: LIF and MAC counters, each in both
                        // directions.
                        return new StatisticGroup[] 
                        {
                            StatisticGroup.EponLifRx,
                            StatisticGroup.EponLifTx,
                            StatisticGroup.EponMacRx,
                            StatisticGroup.EponMacTx
                        };
                    }
                    else
                    {
                        return new StatisticGroup[] 
                        {
                            StatisticGroup.NniRx,
                            StatisticGroup.NniTx
                        };
                    }

                // An OLT logical link gets the link groups for both directions, whatever its port
                // type.
                case TaggedLabelType.OltLink:
                    return new StatisticGroup[] 
                    {
                        StatisticGroup.LinkRx,
                        StatisticGroup.LinkTx
                    };

                // Same split as OltPort but with ONU groups. An Epon port gets the ONU EPON
                // groups, and any other port type gets the UNI groups.
                case TaggedLabelType.OnuPort:
                    if (label.PortType == PortType.Epon)
                    {
                        return new StatisticGroup[] 
                        {
                            StatisticGroup.OnuEponRx,
                            StatisticGroup.OnuEponTx
                        };
                    }
                    else
                    {
                        return new StatisticGroup[] 
                        {
                            StatisticGroup.UniRx,
                            StatisticGroup.UniTx
                        };
                    }

                // An ONU link gets the ONU link groups for both directions.
                case TaggedLabelType.OnuLink:
                    return new StatisticGroup[] 
                                    {
                                        StatisticGroup.OnuLinkRx,
                                        StatisticGroup.OnuLinkTx
                                    };
                // OLT queues get only the OLT queue group, whose nine elements differ from the ONU
                // queue's seven.
                case TaggedLabelType.OltQueue:
                    return new StatisticGroup[] 
                    {
                        StatisticGroup.OltQueue
                    };

                // Both ONU queue label types share the single OnuQueue group, so they get the same
                // element list.
                case TaggedLabelType.OnuPortQueue:
                case TaggedLabelType.OnuLinkQueue:
                        return new StatisticGroup[] 
                        {
                            StatisticGroup.OnuQueue
                        };


                
                // A multicast domain label gets only the per-domain multicast group.
                case TaggedLabelType.OltDomain:
                    return new StatisticGroup[] 
                    {
                        StatisticGroup.IgmpDomain
                    };
                
                // For an application label, the inner label decides the groups. Under AppID Igmp,
                // an Olt or OltDomain inner label gets the matching multicast group. Under Igmp
                // and every other app ID alike, an inner OLT port gets Dos alone when it is Epon
                // and Dos plus AppCapture otherwise, and an inner OLT link gets AppCapture.
                case TaggedLabelType.OltApp:
                    // Only AppID Igmp reaches the multicast groups. Every other app ID goes to the
                    // else branch, which handles only OltPort and OltLink inner labels.
                    if (label.AppID == OltAppID.Igmp)
                    {
                        // InnerLabel is read without a check, so this case relies on an
                        // application label carrying an inner label.
                        if (label.InnerLabel.Type == TaggedLabelType.Olt)
                        {
                            // Same group as a plain Olt label returns, so the global multicast
                            // entries are reached both ways.
                            return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.IgmpGlobal,
                                                        };
                        }
                        else if (label.InnerLabel.Type == TaggedLabelType.OltDomain)
                        {
                            return new StatisticGroup[] 
                            {
                                StatisticGroup.IgmpDomain
                            };
                        }
                        else if (label.InnerLabel.Type == TaggedLabelType.OltPort)
                        {
                            // An Epon inner port gets Dos alone; any other port type also gets
                            // AppCapture.
                            if (label.InnerLabel.PortType == PortType.Epon)
                            {

                                return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.Dos
                                                        };
                            }
                            else
                            {
                                return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.Dos,
                                                            StatisticGroup.AppCapture
                                                        };
                            }
                        }
                        else if (label.InnerLabel.Type == TaggedLabelType.OltLink)
                        {
                            // An inner OLT link gets capture counts only, with no Dos group.
                            return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.AppCapture
                                                        };
                        }
                        else
                        {
                            // Inner labels of any other type, such as OnuPort, get no groups.
                            return new StatisticGroup[] {};
                        }
                        
                    }
                    else 
                    {
                            // For app IDs other than Igmp, Olt and OltDomain inner labels are not
                            // matched and end in the empty array below. OltPort and OltLink repeat
                            // the Igmp branch's results exactly, so a change to one copy needs the
                            // same change in the other.
                            if (label.InnerLabel.Type == TaggedLabelType.OltPort)
                            {
                                // As in the Igmp branch: only Epon drops AppCapture.
                                if (label.InnerLabel.PortType == PortType.Epon)
                                {

                                    return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.Dos
                                                        };
                                }
                                else
                                {
                                    return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.Dos,
                                                            StatisticGroup.AppCapture
                                                        };
                                }
                            }
                            else if (label.InnerLabel.Type == TaggedLabelType.OltLink)
                            {
                                return new StatisticGroup[] 
                                                        {
                                                            StatisticGroup.AppCapture
                                                        };
                            }
                            else
                            {
                                // Every other inner label type gets no groups for a non-Igmp
                                // application.
                                return new StatisticGroup[] {};
                            }
                    }
                // Label types with no case here get an empty array, so callers receive no groups
                // rather than an exception.
                default:
                    return new StatisticGroup[] {};
            }            
        }

        /// <summary>
        /// Builds a StatElemBase for a group by encoding a minimal record and passing it to
        /// StatElemBase.StaticUnpack instead of calling a constructor. The record is the group code
        /// followed by one zero byte; how those bytes are read is decided by StaticUnpack.
        /// </summary>
        internal static StatElemBase ConstructFromGroup(StatisticGroup group)
        {
            MemoryStream stream = new MemoryStream();
            // The writer wraps the same stream that the reader below reads back.
            Utilities.BigEndianBinaryWriter writer = new Utilities.BigEndianBinaryWriter(stream);
            // The cast to ushort fixes the group field at two bytes.
            writer.Write((ushort)group);
            // A single zero byte follows the group code, making a three-byte buffer.
            writer.Write((byte)0);

            // Writing leaves the stream position at the end, so without this rewind the reader
            // would start with no bytes left to read.
            stream.Seek(0, SeekOrigin.Begin);
            // The reader is built over the same, now rewound, stream, so it sees exactly the three
            // bytes just written.
            return StatElemBase.StaticUnpack(new Utilities.BigEndianBinaryReader(stream));
        }

        /// <summary>
        /// Holds the table from a (group, element) pair to a name and description. It is private to
        /// Statistics, so only the element methods above use it. Either lookup method fills it on
        /// its first call.
        /// </summary>
        private static class Names
        {
            /// <summary>
            /// Stays null until the first lookup. A null value is the signal for GetEntry and
            /// HasEntry to build the table.
            /// </summary>
            private static Dictionary<Key, Entry> entries;

            /// <summary>
            /// Returns the entry for a pair. The dictionary indexer throws KeyNotFoundException
            /// when the pair is absent, and the callers above catch that.
            /// </summary>
            public static Entry GetEntry(Key key)
            {
                if (entries == null)
                {
                    // The dictionary is assigned before Populate runs because Add writes straight
                    // into this field; swapping the two lines would leave Add working on a null
                    // field.
                    entries = new Dictionary<Key, Entry>();
                    Populate();
                }
                return entries[key];
            }

            /// <summary>
            /// Same lazy setup as GetEntry, so either method can be called first. ContainsKey
            /// returns false for a missing pair instead of throwing, which lets GetElementsForGroup
            /// probe past the end of a group.
            /// </summary>
            public static bool HasEntry(Key key)
            {
                if (entries == null)
                {
                    // Same order as in GetEntry: the field must exist before Populate's Add calls
                    // write into it.
                    entries = new Dictionary<Key, Entry>();
                    Populate();
                }
                return entries.ContainsKey(key);
            }

            /// <summary>
            /// Fills every known pair in one pass. Within a group the element numbers must run 1,
            /// 2, 3 and so on with no gap, because GetElementsForGroup stops at the first missing
            /// number. The order of the groups here does not matter. A new group also needs a case
            /// in GetGroupName for a heading and a branch in GetAllGroups to be returned for a
            /// label.
            /// </summary>
            private static void Populate()
            {
                // EponLifRx holds elements 1 to 15, so GetElementsForGroup returns fifteen numbers
                // for it. Elements 10 to 13 share one long description that differs only in its
                // opening clause, so an edit to the shared part must be repeated in all four
                // strings.
                Add(StatisticGroup.EponLifRx, 1, "Bytes Received", "Bytes Received by the Line Coder");
                Add(StatisticGroup.EponLifRx, 2, "Frames Received", "Frames Received");
                Add(StatisticGroup.EponLifRx, 3, "CRC8 Errors", "Number of packets with a Crc8 error");
                Add(StatisticGroup.EponLifRx, 4, "Errored Frames Received", "Bad Packets");
                Add(StatisticGroup.EponLifRx, 5, "Line Code Errors", "Packets received with a line coding error");
                Add(StatisticGroup.EponLifRx, 6, "Non-Errored FEC Blocks", "Count of FEC blocks with no errors");
                Add(StatisticGroup.EponLifRx, 7, "Correctable FEC Blocks", "Count of FEC blocks with correctable errors");
                Add(StatisticGroup.EponLifRx, 8, "Uncorrectable FEC Blocks", "Count of FEC blocks with Uncorrectable errors");
                Add(StatisticGroup.EponLifRx, 9, "Correctable FEC Bytes", "Count of FEC correctable bytes. (data only)");
                Add(StatisticGroup.EponLifRx, 10, "Post-FEC Good Frames", "Number of correct Data Frames after FEC processing – DATA means it excludes MPCP and OAM. Ixnedex ONUs use 8-byte preamble, so data is always aligned on even slot. Other vendor ONUs may use 7-byte preamble. These frames will be counted as \"bad packets.\"");
                Add(StatisticGroup.EponLifRx, 11, "Post-FEC Bad Frames", "Number of Data Frames incorrectly framed or failing CRC32 check after FEC processing – DATA means it excludes MPCP and OAM. Ixnedex ONUs use 8-byte preamble, so data is always aligned on even slot. Other vendor ONUs may use 7-byte preamble. These frames will be counted as \"bad packets.\"");
                Add(StatisticGroup.EponLifRx, 12, "Pre-FEC Good Frames", "Number of correct Data Frames before FEC processing – DATA means it excludes MPCP and OAM. Ixnedex ONUs use 8-byte preamble, so data is always aligned on even slot. Other vendor ONUs may use 7-byte preamble. These frames will be counted as \"bad packets.\"");
                Add(StatisticGroup.EponLifRx, 13, "Pre-FEC Bad Frames", "Number of Data Frames incorrectly framed or failing CRC32 check before FEC processing – DATA means it excludes MPCP and OAM. Ixnedex ONUs use 8-byte preamble, so data is always aligned on even slot. Other vendor ONUs may use 7-byte preamble. These frames will be counted as \"bad packets.\"");
                Add(StatisticGroup.EponLifRx, 14, "Laser Idle Power", "Laser idle power");
                Add(StatisticGroup.EponLifRx, 15, "FEC Packet Too Long Events", "Number of times the OLT processed an FEC Packet Too Long event on the EPON");

                // EponLifTx runs 1 to 7. Its last four names match OnuEponTx 19 to 22, but the
                // keys differ by group, so the two sets never collide.
                Add(StatisticGroup.EponLifTx, 1, "Bytes Transmitted", "Bytes Transmitted by the Line Coder");
                Add(StatisticGroup.EponLifTx, 2, "Frames Transmitted", "Frames Transmitted");
                Add(StatisticGroup.EponLifTx, 3, "FEC Blocks Transmitted", "FEC Blocks transmitted");
                Add(StatisticGroup.EponLifTx, 4, "Laser Power", "Laser power");
                Add(StatisticGroup.EponLifTx, 5, "Laser VCC", "Laser VCC");
                Add(StatisticGroup.EponLifTx, 6, "Laser Bias", "Laser bias");
                Add(StatisticGroup.EponLifTx, 7, "Laser Temperature", "Laser temperature");


                // EponMacRx runs 1 to 18. Names such as Bytes Received repeat in other groups;
                // only the group half of the key tells them apart, which is why every lookup
                // passes both parts.
                Add(StatisticGroup.EponMacRx, 1, "Bytes Received", "Number of DATA bytes received globally");
                Add(StatisticGroup.EponMacRx, 2, "Frames Received", "Number of DATA frames received globally");
                Add(StatisticGroup.EponMacRx, 3, "Unicast Frames Received", "Unicast Frames received globally");
                Add(StatisticGroup.EponMacRx, 4, "Multicast Frames Received", "Multicast Frames received");
                Add(StatisticGroup.EponMacRx, 5, "Broadcast Frames Received", "Broadcast Frames received");
                Add(StatisticGroup.EponMacRx, 6, "Undersize Frames Received", "Number of frames received with length < 64 bytes");
                Add(StatisticGroup.EponMacRx, 7, "Oversize Frames Received", "Number of frames received with length > configured maximum frame size (globally)");
                Add(StatisticGroup.EponMacRx, 8, "CRC32 Errors", "Number of Frames received that have a CRC32 error");
                Add(StatisticGroup.EponMacRx, 9, "MPCP Frames Received", "Number of MPCP frames received");
                Add(StatisticGroup.EponMacRx, 10, "MPCP Bytes Received", "Number of MPCP Bytes received");
                Add(StatisticGroup.EponMacRx, 11, "Report Frames Received", "Number of REPORT frames received");
                Add(StatisticGroup.EponMacRx, 12, "Report Frames Aborted", "Number of REPORT frames aborted due to CRC error or not matching the expected LLID");
                Add(StatisticGroup.EponMacRx, 13, "OAM Frames Received", "Number of OAM frames received");
                Add(StatisticGroup.EponMacRx, 14, "OAM Bytes Received", "Number of OAM bytes received");
                Add(StatisticGroup.EponMacRx, 15, "LLID Mismatches", "Number of frames received whose LLID cannot be matched");
                Add(StatisticGroup.EponMacRx, 16, "Ungranted Frames", "Number of frames dropped because the LLID did not match the expected LLID");
                Add(StatisticGroup.EponMacRx, 17, "Register Requests", "Number of register requests received");
                Add(StatisticGroup.EponMacRx, 18, "Register ACKs", "Number of register ACKs received");

                // EponMacTx runs 1 to 15. The last three descriptions state a constant value in
                // their text only; nothing in this table enforces it.
                Add(StatisticGroup.EponMacTx, 1, "Bytes Transmitted", "Number of DATA bytes transmitted globally");
                Add(StatisticGroup.EponMacTx, 2, "Frames Transmitted", "Number of DATA frames transmitted globally");
                Add(StatisticGroup.EponMacTx, 3, "Unicast Frames Transmitted", "Number of Unicast frames transmitted");
                Add(StatisticGroup.EponMacTx, 4, "Multicast Frames Transmitted", "Number of Multicast frames transmitted");
                Add(StatisticGroup.EponMacTx, 5, "Broadcast Frames Transmitted", "Number of Broadcast frames transmitted");
                Add(StatisticGroup.EponMacTx, 6, "MPCP Frames Transmitted", "Number of MPCP frames transmitted");
                Add(StatisticGroup.EponMacTx, 7, "MPCP Bytes Transmitted", "Number of MPCP bytes transmitted");
                Add(StatisticGroup.EponMacTx, 8, "MPCP Discovery Timeouts", "Number of Discovery windows that receive no response within a time period");
                Add(StatisticGroup.EponMacTx, 9, "MPCP Discovery Windows", "Number of MPCP discovery windows granted");
                Add(StatisticGroup.EponMacTx, 10, "Gate Frames Transmitted", "Number of GATE frames transmitted");
                Add(StatisticGroup.EponMacTx, 11, "OAM Frames Transmitted", "Number of OAM Frames transmitted");
                Add(StatisticGroup.EponMacTx, 12, "OAM Bytes Transmitted", "Number of OAM bytes transmitted");
                Add(StatisticGroup.EponMacTx, 13, "Register requests", "Number of register requests transmitted (always 0)");
                Add(StatisticGroup.EponMacTx, 14, "Register ACKs", "Number of register ACKs transmitted (always 0)");
                Add(StatisticGroup.EponMacTx, 15, "Reports", "Number of MPCP REPORT frames transmitted (always 0)");

                // NniRx runs 1 to 19. The frame-size bucket counters sit at 6 to 12 in ascending
                // size order. Those same numbers hold the buckets in NniTx, LinkRx, LinkTx and the
                // ONU port and link groups.
                Add(StatisticGroup.NniRx, 1, "Bytes Received", "Number of received “good” bytes");
                Add(StatisticGroup.NniRx, 2, "Frames Received", "Number of received “good” packets");
                Add(StatisticGroup.NniRx, 3, "Unicast Frames Received", "Unicast Frames received");
                Add(StatisticGroup.NniRx, 4, "Multicast Frames Received", "Multicast Frames received");
                Add(StatisticGroup.NniRx, 5, "Broadcast Frames Received", "Broadcast Frames received");
                Add(StatisticGroup.NniRx, 6, "64 Byte Frames Received", "Number of 64 byte packets received");
                Add(StatisticGroup.NniRx, 7, "65-127 Byte Frames Received", "Number of packets received with size 65 to 127 bytes" );
                Add(StatisticGroup.NniRx, 8, "128-255 Byte Frames Received", "Number of packets received with size 128 to 255 bytes");
                Add(StatisticGroup.NniRx, 9, "256-511 Byte Frames Received", "Number of packets received with size 256 to 511 bytes");
                Add(StatisticGroup.NniRx, 10, "512-1023 Byte Frames Received", "Number of packets received with size 512 to 1023 bytes");
                Add(StatisticGroup.NniRx, 11, "1024-1518 Byte Frames Received", "Number of packets received with size 1024 to 1518 bytes");
                Add(StatisticGroup.NniRx, 12, "Greater than 1518 Byte Frames Received", "Number of packets received with size greater than 1518 bytes");
                Add(StatisticGroup.NniRx, 13, "Undersize Frames Received", "Number of runt frames received");
                Add(StatisticGroup.NniRx, 14, "Oversize Frames Received", "Number of frames received with size greater than the maximum allowed size");
                Add(StatisticGroup.NniRx, 15, "CRC32 Errors", "Number of frames received with a CRC-32 error");
                Add(StatisticGroup.NniRx, 16, "Pause Frames Received", "Number of PAUSE frames received");
                Add(StatisticGroup.NniRx, 17, "Alignment Errors", "Number of frames received with an alignment error");
                Add(StatisticGroup.NniRx, 18, "Errored Bytes", "Number of errored bytes received, caused by alignement, CRC-32 or Max. Size.  NOTE: on the 3723, only the first 2048 bytes of any packet are counted in this statistic");
                Add(StatisticGroup.NniRx, 19, "Line Code Errors", "Number of code errors received");

                // NniTx runs 1 to 16. Asking for element 17 here returns the Unknown Statistic
                // placeholder, even though NniRx has 19 elements.
                Add(StatisticGroup.NniTx, 1, "Bytes Transmitted", "Number of bytes successfully transmitted");
                Add(StatisticGroup.NniTx, 2, "Frames Transmitted", "Number of packets transmitted (Unicast + Multiccast + Broadcast)");
                Add(StatisticGroup.NniTx, 3, "Unicast Frames Transmitted", "Number of Unicast frames transmitted");
                Add(StatisticGroup.NniTx, 4, "Multicast Frames Transmitted", "Number of Multicast frames transmitted");
                Add(StatisticGroup.NniTx, 5, "Broadcast Frames Transmitted", "Number of Broadcast frames transmitted");
                Add(StatisticGroup.NniTx, 6, "64 Byte Frames Transmitted", "Number of 64 byte packets transmitted");
                Add(StatisticGroup.NniTx, 7, "65-127 Byte Frames Transmitted", "Number of packets transmitted with size 65 to 127 bytes");
                Add(StatisticGroup.NniTx, 8, "128-255 Byte Frames Transmitted", "Number of packets transmitted with size 128 to 255 bytes");
                Add(StatisticGroup.NniTx, 9, "256-511 Byte Frames Transmitted", "Number of packets transmitted with size 256 to 511 bytes");
                Add(StatisticGroup.NniTx, 10, "512-1023 Byte Frames Transmitted", "Number of packets transmitted with size 512 to 1023 bytes");
                Add(StatisticGroup.NniTx, 11, "1024-1518 Byte Frames Transmitted", "Number of packets transmitted with size 1024 to 1518 bytes");
                Add(StatisticGroup.NniTx, 12, "Greater than 1518 Frames Transmitted", "Number of packets transmitted with size greater than 1518 bytes");
                Add(StatisticGroup.NniTx, 13, "CRC32 Errors Generated", "Number of packets for which MAC generated CRC-32");
                Add(StatisticGroup.NniTx, 14, "Pause Frames Transmitted", "Number of PAUSE frames transmitted");
                Add(StatisticGroup.NniTx, 15, "Errored Bytes", "Bytes not transmitted – cause by collision or buffer underrun");
                Add(StatisticGroup.NniTx, 16, "Buffer Underruns", "Number of times the transmit buffer underran");

                // LinkRx is the largest OLT-side group, running 1 to 28. Elements 19, 20, 25 and
                // 26 have descriptions that mark them as always zero.
                Add(StatisticGroup.LinkRx, 1, "Bytes Received", "Bytes received for DATA frames");
                Add(StatisticGroup.LinkRx, 2, "Frames Received", "Frames Received");
                Add(StatisticGroup.LinkRx, 3, "Unicast Frames Received", "Unicast Frames received");
                Add(StatisticGroup.LinkRx, 4, "Multicast Frames Received", "Multicast Frames received");
                Add(StatisticGroup.LinkRx, 5, "Broadcast Frames Received", "Broadcast Frames received");
                Add(StatisticGroup.LinkRx, 6, "64 Byte Frames Received", "Number of 64 byte packets received");
                Add(StatisticGroup.LinkRx, 7, "65-127 Byte Frames Received", "Number of packets received with size 65 to 127 bytes");
                Add(StatisticGroup.LinkRx, 8, "128-255 Byte Frames Received", "Number of packets received with size 128 to 255 bytes");
                Add(StatisticGroup.LinkRx, 9, "256-511 Byte Frames Received", "Number of packets received with size 256 to 511 bytes");
                Add(StatisticGroup.LinkRx, 10, "512-1023 Byte Frames Received", "Number of packets received with size 512 to 1023 bytes");
                Add(StatisticGroup.LinkRx, 11, "1024-1518 Byte Frames Received", "Number of packets received with size 1024 to 1518 bytes");
                Add(StatisticGroup.LinkRx, 12, "Greater than 1518 Byte Frames Received", "Number of packets received with size greater than 1518 bytes");
                Add(StatisticGroup.LinkRx, 13, "Undersize Frames Received", "Number of runt frames received");
                Add(StatisticGroup.LinkRx, 14, "Oversize Frames Received", "Number of frames received with size greater than the maximum allowed size");
                Add(StatisticGroup.LinkRx, 15, "FCS Errors", "Number of frames received with an FCS error");
                Add(StatisticGroup.LinkRx, 16, "Line Code Errors", "Line Code Errors");
                Add(StatisticGroup.LinkRx, 17, "MPCP Frames Received", "Number of MPCP frames received");
                Add(StatisticGroup.LinkRx, 18, "MPCP Bytes Received", "Bytes received for MPCP frames");
                Add(StatisticGroup.LinkRx, 19, "MPCP Register Requests Received", "MPCP register requests received (always 0)");
                Add(StatisticGroup.LinkRx, 20, "MPCP Register Acknowledgements Received", "MPCP register acknowledgements received (always 0)");
                Add(StatisticGroup.LinkRx, 21, "Report Frames Received", "Number of report frames received");
                Add(StatisticGroup.LinkRx, 22, "Report Bytes Received", "Bytes received for REPORT frames");
                Add(StatisticGroup.LinkRx, 23, "OAM Frames Received", "Number of OAM frames received");
                Add(StatisticGroup.LinkRx, 24, "OAM Bytes Received", "Bytes received for AOM frames");
                Add(StatisticGroup.LinkRx, 25, "MPCP Register Frames Received", "Number of MPCP register frames received (always 0)");
                Add(StatisticGroup.LinkRx, 26, "MPCP Gate Frames Recieved", "Number of MPCP gate frames received (always 0)");
                Add(StatisticGroup.LinkRx, 27, "Line Code Error Max", "Maximum number of line code errors");
                Add(StatisticGroup.LinkRx, 28, "Laser Power", "Laser power");


                // LinkTx runs 1 to 22. Element 17's description marks it as always one, a note
                // carried in text only.
                Add(StatisticGroup.LinkTx, 1, "Bytes Transmitted", "Number of bytes transmitted for DATA frames");
                Add(StatisticGroup.LinkTx, 2, "Frames Transmitted", "Total frames transmitted");
                Add(StatisticGroup.LinkTx, 3, "Unicast Frames Transmitted", "Number of Unicast frames transmitted");
                Add(StatisticGroup.LinkTx, 4, "Multicast Frames Transmitted", "Number of Multicast frames transmitted");
                Add(StatisticGroup.LinkTx, 5, "Broadcast Frames Transmitted", "Number of Broadcast frames transmitted");
                Add(StatisticGroup.LinkTx, 6, "64 Byte Frames Transmitted", "Number of 64 byte packets transmitted");
                Add(StatisticGroup.LinkTx, 7, "65-127 Byte Frames Transmitted", "Number of packets transmitted with size 65 to 127 bytes");
                Add(StatisticGroup.LinkTx, 8, "128-255 Byte Frames Transmitted", "Number of packets transmitted with size 128 to 255 bytes");
                Add(StatisticGroup.LinkTx, 9, "256-511 Byte Frames Transmitted", "Number of packets transmitted with size 256 to 511 bytes");
                Add(StatisticGroup.LinkTx, 10, "512-1023 Byte Frames Transmitted", "Number of packets transmitted with size 512 to 1023 bytes");
                Add(StatisticGroup.LinkTx, 11, "1024-1518 Byte Frames Transmitted", "Number of packets transmitted with size 1024 to 1518 bytes");
                Add(StatisticGroup.LinkTx, 12, "Greater than 1518 Frames Transmitted", "Number of packets transmitted with size greater than 1518 bytes");
                Add(StatisticGroup.LinkTx, 13, "FCS Errors", "Number of frames transmitted with bad FCS");
                Add(StatisticGroup.LinkTx, 14, "MPCP Frames Transmitted", "Number of MPCP frames transmitted");
                Add(StatisticGroup.LinkTx, 15, "MPCP Bytes Transmitted", "Number of bytes transmitted in MPCP frames");
                Add(StatisticGroup.LinkTx, 16, "MPCP Link Frames Transmitted", "MPCP link frames transmitted");
                Add(StatisticGroup.LinkTx, 17, "MPCP Registers Transmitted", "MPCP registers transmitted (Always 1)");
                Add(StatisticGroup.LinkTx, 18, "MPCP Gates Transmitted", "MPCP gates transmitted");
                Add(StatisticGroup.LinkTx, 19, "Gate Frames Transmitted", "Number of GATE frames transmitted");
                Add(StatisticGroup.LinkTx, 20, "Gate Bytes Transmitted", "Number of bytes transmitted in GATE frames");
                Add(StatisticGroup.LinkTx, 21, "OAM Frames Transmitted", "Number of OAM frames transmitted");
                Add(StatisticGroup.LinkTx, 22, "OAM Bytes Transmitted", "Number of bytes transmitted in OAM frames");


                // UniRx runs 1 to 18. Elements 1 to 12 have names identical to UniTx 1 to 12, so
                // the name alone does not show the direction; the heading from GetGroupName does.
                Add(StatisticGroup.UniRx, 1, "Bytes", "Number of received “good” bytes");
                Add(StatisticGroup.UniRx, 2, "Frames", "Number of received “good” packets");
                Add(StatisticGroup.UniRx, 3, "Unicast Frames", "Unicast Frames received");
                Add(StatisticGroup.UniRx, 4, "Multicast Frames", "Multicast Frames received");
                Add(StatisticGroup.UniRx, 5, "Broadcast Frames", "Broadcast Frames received");
                Add(StatisticGroup.UniRx, 6, "64 Byte Frames", "Number of 64 byte packets received");
                Add(StatisticGroup.UniRx, 7, "65-127 Byte Frames", "Number of packets received with size 65 to 127 bytes");
                Add(StatisticGroup.UniRx, 8, "128-255 Byte Frames", "Number of packets received with size 128 to 255 bytes");
                Add(StatisticGroup.UniRx, 9, "256-511 Byte Frames", "Number of packets received with size 256 to 511 bytes");
                Add(StatisticGroup.UniRx, 10, "512-1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes");
                Add(StatisticGroup.UniRx, 11, "1024-1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes");
                Add(StatisticGroup.UniRx, 12, "Greater than 1518 Byte Frames", "Number of packets received with size greater than 1518 bytes");
                Add(StatisticGroup.UniRx, 13, "Undersized Frames", "Undersized frames received");
                Add(StatisticGroup.UniRx, 14, "Oversized Frames", "Oversized frames received");
                Add(StatisticGroup.UniRx, 15, "Pause Frames", "Pause frames received");
                Add(StatisticGroup.UniRx, 16, "Length errors", "Length errors received");
                Add(StatisticGroup.UniRx, 17, "Alignment errors", "Alignment errors received");
                Add(StatisticGroup.UniRx, 18, "CRC-32 errors", "CRC-32 errors received");

                // UniTx runs 1 to 19. Elements 16 to 19 are the collision counters, which have no
                // counterpart in UniRx.
                Add(StatisticGroup.UniTx, 1, "Bytes", "Number of bytes successfully transmitted");
                Add(StatisticGroup.UniTx, 2, "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)");
                Add(StatisticGroup.UniTx, 3, "Unicast Frames", "Number of Unicast frames transmitted");
                Add(StatisticGroup.UniTx, 4, "Multicast Frames", "Number of Multicast frames transmitted");
                Add(StatisticGroup.UniTx, 5, "Broadcast Frames", "Number of Broadcast frames transmitted");
                Add(StatisticGroup.UniTx, 6, "64 Byte Frames", "Number of 64 byte packets transmitted");
                Add(StatisticGroup.UniTx, 7, "65-127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes");
                Add(StatisticGroup.UniTx, 8, "128-255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes");
                Add(StatisticGroup.UniTx, 9, "256-511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes");
                Add(StatisticGroup.UniTx, 10, "512-1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes");
                Add(StatisticGroup.UniTx, 11, "1024-1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes");
                Add(StatisticGroup.UniTx, 12, "Greater than 1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes");
                Add(StatisticGroup.UniTx, 13, "Pause Frames", "Pause frames transmitted");
                Add(StatisticGroup.UniTx, 14, "Bytes dropped", "Bytes dropped");
                Add(StatisticGroup.UniTx, 15, "Frames dropped", "Frames dropped");
                Add(StatisticGroup.UniTx, 16, "Single collisions", "Single collisions on transmit");
                Add(StatisticGroup.UniTx, 17, "Multiple collisions", "Multiple collisions on transmit");
                Add(StatisticGroup.UniTx, 18, "Late collisions", "Late collisions on transmit");
                Add(StatisticGroup.UniTx, 19, "Excessive collisions", "Excessive collisions on transmit");

                // OnuEponRx runs 1 to 23, the most of the four ONU port groups.
                Add(StatisticGroup.OnuEponRx, 1, "Bytes", "Number of received “good” bytes");
                Add(StatisticGroup.OnuEponRx, 2, "Frames", "Number of received “good” packets");
                Add(StatisticGroup.OnuEponRx, 3, "Unicast Frames", "Unicast Frames received");
                Add(StatisticGroup.OnuEponRx, 4, "Multicast Frames", "Multicast Frames received");
                Add(StatisticGroup.OnuEponRx, 5, "Broadcast Frames", "Broadcast Frames received");
                Add(StatisticGroup.OnuEponRx, 6, "64 Byte Frames", "Number of 64 byte packets received");
                Add(StatisticGroup.OnuEponRx, 7, "65-127 Byte Frames", "Number of packets received with size 65 to 127 bytes");
                Add(StatisticGroup.OnuEponRx, 8, "128-255 Byte Frames", "Number of packets received with size 128 to 255 bytes");
                Add(StatisticGroup.OnuEponRx, 9, "256-511 Byte Frames", "Number of packets received with size 256 to 511 bytes");
                Add(StatisticGroup.OnuEponRx, 10, "512-1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes");
                Add(StatisticGroup.OnuEponRx, 11, "1024-1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes");
                Add(StatisticGroup.OnuEponRx, 12, "Greater than 1518 Byte Frames", "Number of packets received with size greater than 1518 bytes");
                Add(StatisticGroup.OnuEponRx, 13, "Undersized Frames", "Undersized frames received");
                Add(StatisticGroup.OnuEponRx, 14, "FCS Errors", "FCS errors received  ");
                Add(StatisticGroup.OnuEponRx, 15, "CRC-8 Errors", "Number of received CRC-8 errors");
                Add(StatisticGroup.OnuEponRx, 16, "Line Code Errors", "Line code errors received");
                Add(StatisticGroup.OnuEponRx, 17, "Bytes Dropped", "Bytes dropped");
                Add(StatisticGroup.OnuEponRx, 18, "Frames Dropped", "Frames dropped");
                Add(StatisticGroup.OnuEponRx, 19, "Bytes Delayed", "Bytes delayed");
                Add(StatisticGroup.OnuEponRx, 20, "Maximum Delay", "Maximum delay");
                Add(StatisticGroup.OnuEponRx, 21, "Delay Threshold", "Delay threshold");
                Add(StatisticGroup.OnuEponRx, 22, "Errored Frames", "Errored Frames Received");
                Add(StatisticGroup.OnuEponRx, 23, "Laser Power", "Laser power");


                // OnuEponTx runs 1 to 22. From element 13 its numbering differs from OnuEponRx, so
                // the same name has different numbers in the two directions: Bytes Dropped is 13
                // here and 17 there.
                Add(StatisticGroup.OnuEponTx, 1, "Bytes", "Number of bytes successfully transmitted");
                Add(StatisticGroup.OnuEponTx, 2, "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)");
                Add(StatisticGroup.OnuEponTx, 3, "Unicast Frames", "Number of Unicast frames transmitted");
                Add(StatisticGroup.OnuEponTx, 4, "Multicast Frames", "Number of Multicast frames transmitted");
                Add(StatisticGroup.OnuEponTx, 5, "Broadcast Frames", "Number of Broadcast frames transmitted");
                Add(StatisticGroup.OnuEponTx, 6, "64 Byte Frames", "Number of 64 byte packets transmitted");
                Add(StatisticGroup.OnuEponTx, 7, "65-127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes");
                Add(StatisticGroup.OnuEponTx, 8, "128-255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes");
                Add(StatisticGroup.OnuEponTx, 9, "256-511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes");
                Add(StatisticGroup.OnuEponTx, 10, "512-1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes");
                Add(StatisticGroup.OnuEponTx, 11, "1024-1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes");
                Add(StatisticGroup.OnuEponTx, 12, "Greater than 1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes");
                Add(StatisticGroup.OnuEponTx, 13, "Bytes Dropped", "Bytes dropped");
                Add(StatisticGroup.OnuEponTx, 14, "Frames Dropped", "Frames dropped");
                Add(StatisticGroup.OnuEponTx, 15, "Bytes Delayed", "Bytes delayed");
                Add(StatisticGroup.OnuEponTx, 16, "Maximum Delay", "Maximum delay");
                Add(StatisticGroup.OnuEponTx, 17, "Delay Threshold", "Delay threshold");
                Add(StatisticGroup.OnuEponTx, 18, "Unused Bytes", "Unused bytes");
                Add(StatisticGroup.OnuEponTx, 19, "Laser Power", "Laser power");
                Add(StatisticGroup.OnuEponTx, 20, "Laser VCC", "Laser VCC");
                Add(StatisticGroup.OnuEponTx, 21, "Laser Bias", "Laser bias");
                Add(StatisticGroup.OnuEponTx, 22, "Laser Temperature", "Laser temperature");

                // OnuLinkRx runs 1 to 26. Element 26 reuses the Line Code Errors name that
                // OnuEponRx has at 16.
                Add(StatisticGroup.OnuLinkRx, 1, "Bytes", "Number of received “good” bytes");
                Add(StatisticGroup.OnuLinkRx, 2, "Frames", "Number of received “good” packets");
                Add(StatisticGroup.OnuLinkRx, 3, "Unicast Frames", "Unicast Frames received");
                Add(StatisticGroup.OnuLinkRx, 4, "Multicast Frames", "Multicast Frames received");
                Add(StatisticGroup.OnuLinkRx, 5, "Broadcast Frames", "Broadcast Frames received");
                Add(StatisticGroup.OnuLinkRx, 6, "64 Byte Frames", "Number of 64 byte packets received");
                Add(StatisticGroup.OnuLinkRx, 7, "65-127 Byte Frames", "Number of packets received with size 65 to 127 bytes");
                Add(StatisticGroup.OnuLinkRx, 8, "128-255 Byte Frames", "Number of packets received with size 128 to 255 bytes");
                Add(StatisticGroup.OnuLinkRx, 9, "256-511 Byte Frames", "Number of packets received with size 256 to 511 bytes");
                Add(StatisticGroup.OnuLinkRx, 10, "512-1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes");
                Add(StatisticGroup.OnuLinkRx, 11, "1024-1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes");
                Add(StatisticGroup.OnuLinkRx, 12, "Greater than 1518 Byte Frames", "Number of packets received with size greater than 1518 bytes");
                Add(StatisticGroup.OnuLinkRx, 13, "Undersized Frames", "Undersized frames received");
                Add(StatisticGroup.OnuLinkRx, 14, "FCS Errors", "Number of received packet errors");
                Add(StatisticGroup.OnuLinkRx, 15, "Bytes Dropped", "Bytes dropped");
                Add(StatisticGroup.OnuLinkRx, 16, "Frames Dropped", "Frames dropped");
                Add(StatisticGroup.OnuLinkRx, 17, "Bytes Delayed", "Bytes delayed");
                Add(StatisticGroup.OnuLinkRx, 18, "Maximum Delay", "Maximum delay");
                Add(StatisticGroup.OnuLinkRx, 19, "Delay Threshold", "Delay threshold");
                Add(StatisticGroup.OnuLinkRx, 20, "OAM Frames", "OAM frames received");
                Add(StatisticGroup.OnuLinkRx, 21, "Errored Frames", "Errored frames received");
                Add(StatisticGroup.OnuLinkRx, 22, "Errored Frame Periods", "Errored frame periods");
                Add(StatisticGroup.OnuLinkRx, 23, "Errored Frame Summary", "Errored frame summary");
                Add(StatisticGroup.OnuLinkRx, 24, "MPCP Gates", "MPCP gates received");
                Add(StatisticGroup.OnuLinkRx, 25, "MPCP Registers", "MPCP register frames received");
                Add(StatisticGroup.OnuLinkRx, 26, "Line Code Errors", "Line code errors received");
                
                // OnuLinkTx runs 1 to 22. Elements 1 to 18 follow the same names and order as
                // OnuEponTx 1 to 18, and the numbering differs only from 19 on.
                Add(StatisticGroup.OnuLinkTx, 1, "Bytes", "Number of bytes successfully transmitted");
                Add(StatisticGroup.OnuLinkTx, 2, "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)");
                Add(StatisticGroup.OnuLinkTx, 3, "Unicast Frames", "Number of Unicast frames transmitted");
                Add(StatisticGroup.OnuLinkTx, 4, "Multicast Frames", "Number of Multicast frames transmitted");
                Add(StatisticGroup.OnuLinkTx, 5, "Broadcast Frames", "Number of Broadcast frames transmitted");
                Add(StatisticGroup.OnuLinkTx, 6, "64 Byte Frames", "Number of 64 byte packets transmitted");
                Add(StatisticGroup.OnuLinkTx, 7, "65-127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes");
                Add(StatisticGroup.OnuLinkTx, 8, "128-255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes");
                Add(StatisticGroup.OnuLinkTx, 9, "256-511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes");
                Add(StatisticGroup.OnuLinkTx, 10, "512-1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes");
                Add(StatisticGroup.OnuLinkTx, 11, "1024-1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes");
                Add(StatisticGroup.OnuLinkTx, 12, "Greater than 1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes");
                Add(StatisticGroup.OnuLinkTx, 13, "Bytes Dropped", "Bytes dropped");
                Add(StatisticGroup.OnuLinkTx, 14, "Frames Dropped", "Frames dropped");
                Add(StatisticGroup.OnuLinkTx, 15, "Bytes Delayed", "Bytes delayed");
                Add(StatisticGroup.OnuLinkTx, 16, "Maximum Delay", "Maximum delay");
                Add(StatisticGroup.OnuLinkTx, 17, "Delay Threshold", "Delay threshold");
                Add(StatisticGroup.OnuLinkTx, 18, "Unused Bytes", "Unused bytes");
                Add(StatisticGroup.OnuLinkTx, 19, "OAM Frames", "OAM frames transmitted");
                Add(StatisticGroup.OnuLinkTx, 20, "MPCP Reports", "MPCP reports transmitted");
                Add(StatisticGroup.OnuLinkTx, 21, "MPCP Requests", "MPCP requests transmitted");
                Add(StatisticGroup.OnuLinkTx, 22, "MPCP Register ACKs", "MPCP register ACKs transmitted");

                
                // OnuQueue runs 1 to 7. GetAllGroups returns it for both the OnuPortQueue and
                // OnuLinkQueue label types.
                Add(StatisticGroup.OnuQueue, 1, "Bytes", "Bytes received into queue");
                Add(StatisticGroup.OnuQueue, 2, "Frames", "Frames received into queue");
                Add(StatisticGroup.OnuQueue, 3, "Dropped Bytes", "Bytes dropped in queue (over delay threshold)");
                Add(StatisticGroup.OnuQueue, 4, "Dropped Frames", "Frames dropped in queue (over delay threshold)");
                Add(StatisticGroup.OnuQueue, 5, "Delayed Bytes", "Bytes delayed");
                Add(StatisticGroup.OnuQueue, 6, "Delay", "Maximum packet delay");
                Add(StatisticGroup.OnuQueue, 7, "Delay Threshold", "Packet delay threshold");

                // OltQueue runs 1 to 9. Compared with OnuQueue it inserts the Disabled pair at 5
                // and 6, so Delayed Bytes is element 7 here but element 5 in OnuQueue.
                Add(StatisticGroup.OltQueue, 1, "Bytes", "Bytes transmitted for data frames");
                Add(StatisticGroup.OltQueue, 2, "Frames", "Data frames transmitted");
                Add(StatisticGroup.OltQueue, 3, "Dropped Bytes", "Bytes dropped in queue (over delay threshold)");
                Add(StatisticGroup.OltQueue, 4, "Dropped Frames", "Frames dropped in queue (over delay threshold)");
                Add(StatisticGroup.OltQueue, 5, "Disabled Bytes", "Bytes disabled");
                Add(StatisticGroup.OltQueue, 6, "Disabled Frames", "Frames disabled");
                Add(StatisticGroup.OltQueue, 7, "Delayed Bytes", "Bytes delayed");
                Add(StatisticGroup.OltQueue, 8, "Delay", "Max Packet delay");
                Add(StatisticGroup.OltQueue, 9, "Delay Threshold", "Delay threshold");



                // IgmpGlobal runs 1 to 35. It is returned both for a plain Olt label and for an
                // Igmp application label whose inner label is Olt, so either label reaches these
                // entries.
                Add(StatisticGroup.IgmpGlobal, 1, "Bandwidth", "Global bandwidth in use");
                Add(StatisticGroup.IgmpGlobal, 2, "Join Refused - Prov", "The CAC resolution process produced a zero for the amount of bandwidth used by the group so the OLT disallowed the join");
                Add(StatisticGroup.IgmpGlobal, 3, "Join Refused - Could Not Map", "The OLT was not able to use the CAC database to determine which domain a group belonged to.");
                Add(StatisticGroup.IgmpGlobal, 4, "Join Refused - Fifo Alloc Force Fail", "The OLT FIFO allocation algorithm was forced to pick a FIFO that did not have enough bandwidth left.");
                Add(StatisticGroup.IgmpGlobal, 5, "Join Refused - Fifo Alloc Pick Fail", "The OLT FIFO allocation algorithm tried and failed to find a FIFO with enough free bandwidth for a particular join even though the CAC tracker decided there was enough bandwidth available.");
                Add(StatisticGroup.IgmpGlobal, 6, "Join Refused - Max B/W Exceeded", "The first come first serve bandwidth pool did not have enough room for the OLT to allow a join to occur");
                Add(StatisticGroup.IgmpGlobal, 7, "Join Refused - Too Many Groups", "A join was refused because it would have caused the proxy to exceed the maximum number of groups to forward");
                Add(StatisticGroup.IgmpGlobal, 8, "Join Refused - Not IPMC", "The IP Multicast proxy will discard joins for group addresses that do not fall within the IP multicast range");
                Add(StatisticGroup.IgmpGlobal, 9, "Join Failed - No Table Room", "The OLT ran out of room for forwarding entries in its binary search table.");
                Add(StatisticGroup.IgmpGlobal, 10, "Join Ignored - In Always Forward Range", "The IP Multicast proxy always forwards 224.0.0.0 - 224.0.0.255 so there is no need to perform any action upon receipt of a join in this range");
                Add(StatisticGroup.IgmpGlobal, 11, "Join During LMQ Sequence", "A join that occurred for a group while it was going through the Lmq sequence.");
                Add(StatisticGroup.IgmpGlobal, 12, "Join For Group Already Joined", "The proxy sees a join for a group that it is already forwarding.");
                Add(StatisticGroup.IgmpGlobal, 13, "Join For Group Not Already Joined", "The proxy sees a join for a group that it is not forwarding.");
                Add(StatisticGroup.IgmpGlobal, 14, "Leave sFor Known Group Rx", "The proxy sees a leave for a group that it is currently forwarding.");
                Add(StatisticGroup.IgmpGlobal, 15, "Leaves Fo rUnknown Group Rx", "The proxy sees a leave for a group that it is not currently forwarding");
                Add(StatisticGroup.IgmpGlobal, 16, "Leaves While In LMQ Cycle", "A group was already in the last member query cycle when an additional leave was seen by the OLT proxy.");
                Add(StatisticGroup.IgmpGlobal, 17, "Leave Tx - Gen Timer Expired", "An upstream leave for a group was transmitted because a general query timer expired");
                Add(StatisticGroup.IgmpGlobal, 18, "Leave Tx - Last Mem Query Ctr Expired", "An upstream leave for a group was transmitted because a group specific query caused the last member query counter to decrement to zero.");
                Add(StatisticGroup.IgmpGlobal, 19, "Leave Tx - Proxy Going Down", "The number of leaves sent because the IP Multicast proxy on the OLT was turned off.");
                Add(StatisticGroup.IgmpGlobal, 20, "General Query Messages Rx", "A downstream general query message has been received and processed by the OLT");
                Add(StatisticGroup.IgmpGlobal, 21, "General Query Messages Tx", "Number of general query messages generated by the OLT.");
                Add(StatisticGroup.IgmpGlobal, 22, "Group Spec Query Messages Rx - Known Group", "The OLT has received a group specific query from the network side and the proxy is currently forwarding the group.");
                Add(StatisticGroup.IgmpGlobal, 23, "Group Spec Query Messages Rx - Unknown Group", "The OLT has received a group specific query from the network side and the proxy is not currently forwarding the group.");
                Add(StatisticGroup.IgmpGlobal, 24, "Group Spec Query Messages Tx", "The number of group specific queries that the OLT has sent.");
                Add(StatisticGroup.IgmpGlobal, 25, "Report Messages Tx", "Number of upstream report messages the OLT IP Multicast proxy has sent upstream");
                Add(StatisticGroup.IgmpGlobal, 26, "Reports In Resp To General Query Tx", "The number of reports the OLT has generated in response to a general query.");
                Add(StatisticGroup.IgmpGlobal, 27, "Reports In Resp To Group Spec Query Tx", "The number of reports the OLT has generated in response to a group specific query.");
                Add(StatisticGroup.IgmpGlobal, 28, "Timer Create Failures", "The IP Multicast proxy was unable to create a timer.");
                Add(StatisticGroup.IgmpGlobal, 29, "Discard Messages", "IP Multicast type packets that were sent to the OLT processor but discarded because the proxy wasn’t interested in them.");
                Add(StatisticGroup.IgmpGlobal, 30, "Unknown Messages", "The IP Multicast proxy received a frame with proper protocol type but it was not one of the types that the proxy knows how to process.");
                Add(StatisticGroup.IgmpGlobal, 31, "Invalid Messages", "The IP Multicast proxy message queue has received a message that it did not expect.  The message was discarded as unprocessed.");
                Add(StatisticGroup.IgmpGlobal, 32, "Message Alloc Failures", "OLT IP Multicast proxy couldn’t allocate a block in its block pool.");
                Add(StatisticGroup.IgmpGlobal, 33, "Message Send Failures", "OLT IP Multicast proxy couldn’t enqueue a message to a task");
                Add(StatisticGroup.IgmpGlobal, 34, "Bad IP Multicast Checksum", "Proxy recieved IP Multicast message with bad IP Multicast checksum");
                Add(StatisticGroup.IgmpGlobal, 35, "Bad IP Checksum", "Proxy recieved IP Multicast message with bad IP checksum");

                // IgmpDomain also runs 1 to 35. Every element except 2 uses the same string as
                // name and description, so GetElementDescription adds no detail for those
                // elements.
                Add(StatisticGroup.IgmpDomain, 1, "Domain bandwidth in use", "Domain bandwidth in use");
                Add(StatisticGroup.IgmpDomain, 2, "Join refused - max bandwidth", "A join was refused because it would have exceeded the maximum provisioned bandwidth for the domain");
                Add(StatisticGroup.IgmpDomain, 3, "Host copy - received - report frames upstream", "Host copy - received - report frames upstream");
                Add(StatisticGroup.IgmpDomain, 4, "Host copy - received - report frames downstream", "Host copy - received - report frames downstream");
                Add(StatisticGroup.IgmpDomain, 5, "Host copy - received - leave frames upstream", "Host copy - received - leave frames upstream");
                Add(StatisticGroup.IgmpDomain, 6, "Host copy - received - leave frames downstream", "Host copy - received - leave frames downstream");
                Add(StatisticGroup.IgmpDomain, 7, "Host copy - received - query frames upstream", "Host copy - received - query frames upstream");
                Add(StatisticGroup.IgmpDomain, 8, "Host copy - received - query frames downstream", "Host copy - received - query frames downstream");
                Add(StatisticGroup.IgmpDomain, 9, "Host copy - received - other frames upstream", "Host copy - received - other frames upstream");
                Add(StatisticGroup.IgmpDomain, 10, "Host copy - received - other frames downstream", "Host copy - received - other frames downstream");
                Add(StatisticGroup.IgmpDomain, 11, "Host copy - received/forwarded - report frames upstream", "Host copy - received/forwarded - report frames upstream");
                Add(StatisticGroup.IgmpDomain, 12, "Host copy - received/forwarded - report frames downstream", "Host copy - received/forwarded - report frames downstream");
                Add(StatisticGroup.IgmpDomain, 13, "Host copy - received/forwarded - leave frames upstream", "Host copy - received/forwarded - leave frames upstream");
                Add(StatisticGroup.IgmpDomain, 14, "Host copy - received/forwarded - leave frames downstream", "Host copy - received/forwarded - leave frames downstream");
                Add(StatisticGroup.IgmpDomain, 15, "Host copy - received/forwarded - query frames upstream", "Host copy - received/forwarded - query frames upstream");
                Add(StatisticGroup.IgmpDomain, 16, "Host copy - received/forwarded - query frames downstream", "Host copy - received/forwarded - query frames downstream");
                Add(StatisticGroup.IgmpDomain, 17, "Host copy - received/forwarded - other frames upstream", "Host copy - received/forwarded - other frames upstream");
                Add(StatisticGroup.IgmpDomain, 18, "Host copy - received/forwarded - other frames downstream", "Host copy - received/forwarded - other frames downstream");
                Add(StatisticGroup.IgmpDomain, 19, "Host copy - received/processed - report frames upstream", "Host copy - received/processed - report frames upstream");
                Add(StatisticGroup.IgmpDomain, 20, "Host copy - received/processed - report frames downstream", "Host copy - received/processed - report frames downstream");
                Add(StatisticGroup.IgmpDomain, 21, "Host copy - received/processed - leave frames upstream", "Host copy - received/processed - leave frames upstream");
                Add(StatisticGroup.IgmpDomain, 22, "Host copy - received/processed - leave frames downstream", "Host copy - received/processed - leave frames downstream");
                Add(StatisticGroup.IgmpDomain, 23, "Host copy - received/processed - query frames upstream", "Host copy - received/processed - query frames upstream");
                Add(StatisticGroup.IgmpDomain, 24, "Host copy - received/processed - query frames downstream", "Host copy - received/processed - query frames downstream");
                Add(StatisticGroup.IgmpDomain, 25, "Host copy - received/processed - other frames upstream", "Host copy - received/processed - other frames upstream");
                Add(StatisticGroup.IgmpDomain, 26, "Host copy - received/processed - other frames downstream", "Host copy - received/processed - other frames downstream");
                Add(StatisticGroup.IgmpDomain, 27, "Host copy - generated - report frames upstream", "Host copy - generated - report frames upstream");
                Add(StatisticGroup.IgmpDomain, 28, "Host copy - generated - leave frames upstream", "Host copy - generated - leave frames upstream");
                Add(StatisticGroup.IgmpDomain, 29, "Host copy - generated - query frames downstream", "Host copy - generated - query frames downstream");
                Add(StatisticGroup.IgmpDomain, 30, "Host copy - generated/forwarded to host - report frames upstream", "Host copy - generated/forwarded to host - report frames upstream");
                Add(StatisticGroup.IgmpDomain, 31, "Host copy - generated/forwarded to host - leave frames upstream", "Host copy - generated/forwarded to host - leave frames upstream");
                Add(StatisticGroup.IgmpDomain, 32, "Host copy - generated/forwarded to host - query frames downstream", "Host copy - generated/forwarded to host - query frames downstream");
                Add(StatisticGroup.IgmpDomain, 33, "Host copy - generated/sent to net - report frames upstream", "Host copy - generated/sent to net - report frames upstream");
                Add(StatisticGroup.IgmpDomain, 34, "Host copy - generated/sent to net - leave frames upstream", "Host copy - generated/sent to net - leave frames upstream");
                Add(StatisticGroup.IgmpDomain, 35, "Host copy - generated/sent to net - query frames downstream", "Host copy - generated/sent to net - query frames downstream");

                // Dos has only element 1, so GetElementsForGroup returns a one-item list for it.
                Add(StatisticGroup.Dos, 1, "Frames Dropped", "Frames dropped because the processor didn't have time to process them");

                // AppCapture likewise has only element 1. It is returned for OLT links and
                // non-Epon OLT ports under an application label.
                Add(StatisticGroup.AppCapture, 1, "Frames Captured", "Total number of frames captured");

                // LueUser has elements 1 and 2. GetGroupName names it, but no branch of
                // GetAllGroups returns it, so these entries are reached only when a caller passes
                // LueUser directly.
                Add(StatisticGroup.LueUser, 1, "Bytes Captured", "Number of bytes that matched the user criteria");
                Add(StatisticGroup.LueUser, 2, "Frames Captured", "Number of frames that matched the user criteria");
            }

            /// <summary>
            /// Stores one entry through the indexer, so adding the same pair twice keeps the later
            /// text instead of throwing. For example, two calls for Dos element 1 leave only the
            /// second name and description.
            /// </summary>
            private static void Add(StatisticGroup group, byte element, string name, string desc)
            {
                // The key object built here serves as the dictionary key and is also kept inside
                // the Entry.
                Key key = new Key(group, element);
                entries[key] = new Entry(key, name, desc);
            }

            /// <summary>
            /// Lookup key pairing a group with an element number. It is a class, so it needs the
            /// Equals and GetHashCode overrides below for a freshly built Key to find the stored
            /// one.
            /// </summary>
            public class Key
            {
                /// <summary>
                /// Set only by the constructor, so a key cannot change while it sits in the
                /// dictionary and its hash stays valid.
                /// </summary>
                public StatisticGroup Group { get; private set; }
                public byte Element { get; private set; }
                public Key(StatisticGroup group, byte element)
                {
                    Group = group;
                    Element = element;
                }

                /// <summary>
                /// Combines the two parts by XOR, so equal keys always hash equally. A byte hashes
                /// to its own value, so element 3 with a group hash of 5 gives 6, which also
                /// matches a group hash of 6 with element 0. The dictionary settles such collisions
                /// with Equals.
                /// </summary>
                public override int GetHashCode()
                {
                    return Group.GetHashCode() ^ Element.GetHashCode();
                }

                /// <summary>
                /// Two keys are equal when both group and element match, whichever instances they
                /// are.
                /// </summary>
                public override bool Equals(object obj)
                {
                    // The as cast gives null for a null argument or any other type, and both cases
                    // then compare unequal.
                    Key k = obj as Key;
                    if (k == null) return false;
                    return k.Group == Group && k.Element == Element;
                }
            }

            /// <summary>
            /// One table row: the key plus its display name and longer description. The properties
            /// have private setters set only in the constructor, so entries stay fixed once
            /// Populate builds them.
            /// </summary>
            public class Entry
            {
                /// <summary>
                /// Kept alongside the text, although the callers shown here read only Name and
                /// Description.
                /// </summary>
                public Key Key { get; private set; }
                public string Name { get; private set; }
                public string Description { get; private set; }
                /// <summary>
                /// Stores the values exactly as passed; Add supplies all three from each Populate
                /// line.
                /// </summary>
                public Entry(Key key, string name, string desc)
                {
                    Key = key;
                    Name = name;
                    Description = desc;
                }
            }
        }
    }
}
