/*
 * Describes the StatLinkRx enum to the message framework, so received-link statistic elements can
 * be listed with a name, a label and a description. The fixed properties give this descriptor's
 * identity and place it in the Statistics category. GetEntries maps each element to its byte code.
 * The descriptor holds no state, so any instance returns the same data.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Statistic elements for the 'LinkRx' group
    /// </summary>
    internal sealed class StatLinkRxDescriptor : EnumDescriptor<StatLinkRx, byte>
    {
        /// <summary>
        /// Matches the enum type's identifier, so code that looks descriptors up by short name
        /// finds this one under the type's own name.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "StatLinkRx";
            }
        }

        /// <summary>
        /// The same name with spaces between words, for display.
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Stat Link Rx";
            }
        }

        /// <summary>
        /// The same text as the class summary.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Statistic elements for the 'LinkRx' group";
            }
        }

        /// <summary>
        /// Groups these elements with the other statistic descriptors rather than with the alarm
        /// descriptors.
        /// </summary>
        public override ICategory Category
        {
            get 
            {
                return Categories.Statistics;
            }
        }

        /// <summary>
        /// Returns false, marking StatLinkRx as a plain enum: a value names one element and is not
        /// a set of bits to be combined.
        /// </summary>
        public override bool Flags
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new array on every call, so a caller that changes the returned sequence cannot
        /// affect later calls.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry holds an identifier, a spaced label, a description and the byte value of
            // a StatLinkRx member. The byte comes from casting the enum member, so the value
            // follows the enum definition and needs no change here if that number changes. The
            // label strings are literals separate from the member identifiers, so renaming a
            // member leaves the label unchanged. None comes first and All last, around the
            // counters for size buckets, errors, MPCP, REPORT, OAM and laser power.
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)StatLinkRx.None),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of received “good” bytes", (byte)StatLinkRx.Bytes),
                new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of received “good” packets", (byte)StatLinkRx.Frames),
                new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Unicast Frames received", (byte)StatLinkRx.UnicastFrames),
                new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Multicast Frames received", (byte)StatLinkRx.MulticastFrames),
                new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Broadcast Frames received", (byte)StatLinkRx.BroadcastFrames),
                new EnumEntryDescriptor<byte>("Rx64ByteFrames", "Rx64 Byte Frames", "Number of 64 byte packets received", (byte)StatLinkRx.Rx64ByteFrames),
                new EnumEntryDescriptor<byte>("Rx65_127ByteFrames", "Rx65_127 Byte Frames", "Number of packets received with size 65 to 127 bytes", (byte)StatLinkRx.Rx128ByteFrames),
                new EnumEntryDescriptor<byte>("Rx128_255ByteFrames", "Rx128_255 Byte Frames", "Number of packets received with size 128 to 255 bytes", (byte)StatLinkRx.Rx256ByteFrames),
                new EnumEntryDescriptor<byte>("Rx256_511ByteFrames", "Rx256_511 Byte Frames", "Number of packets received with size 256 to 511 bytes", (byte)StatLinkRx.Rx512ByteFrames),
                new EnumEntryDescriptor<byte>("Rx511_1023ByteFrames", "Rx511_1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes", (byte)StatLinkRx.Rx1024ByteFrames),
                new EnumEntryDescriptor<byte>("Rx1024_1518ByteFrames", "Rx1024_1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes", (byte)StatLinkRx.Rx1522ByteFrames),
                new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets received with size greater than 1518 bytes", (byte)StatLinkRx.GreaterThan1522ByteFrames),
                new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Number of runt frames received", (byte)StatLinkRx.UndersizeFrames),
                new EnumEntryDescriptor<byte>("OversizeFrames", "Oversize Frames", "Number of frames received with size greater than the maximum allowed size", (byte)StatLinkRx.OversizeFrames),
                new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", "Number of frames received with an FCS error", (byte)StatLinkRx.FcsErrors),
                new EnumEntryDescriptor<byte>("LineCodeErrors", "Line Code Errors", "Line code errors received", (byte)StatLinkRx.LineCodeErrors),
                new EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", "Number of MPCP frames received", (byte)StatLinkRx.MpcpFrames),
                new EnumEntryDescriptor<byte>("MpcpBytes", "Mpcp Bytes", "Bytes received for MPCP frames", (byte)StatLinkRx.MpcpBytes),
                new EnumEntryDescriptor<byte>("MpcpRegisterReq", "Mpcp Register Req", "MPCP register requests received (always 1)", (byte)StatLinkRx.MpcpRegisterReqt),
                new EnumEntryDescriptor<byte>("MpcpRegisterAck", "Mpcp Register Ack", "MPCP register ACKs received (always 1)", (byte)StatLinkRx.MpcpRegisterAck),
                new EnumEntryDescriptor<byte>("ReportFrames", "Report Frames", "Number of Report Frames received", (byte)StatLinkRx.ReportFrames),
                new EnumEntryDescriptor<byte>("ReportBytes", "Report Bytes", "Bytes received for REPORT frames", (byte)StatLinkRx.ReportBytes),
                new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "Number of OAM frames received", (byte)StatLinkRx.OamFrames),
                new EnumEntryDescriptor<byte>("OamBytes", "Oam Bytes", "Bytes received for OAM frames", (byte)StatLinkRx.OamBytes),
                new EnumEntryDescriptor<byte>("MpcpRegisters", "Mpcp Registers", "Number of MPCP register frames received (always 0)", (byte)StatLinkRx.MpcpRegisters),
                new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", "Number of MPCP gate frames received (always 0)", (byte)StatLinkRx.MpcpGates),
                new EnumEntryDescriptor<byte>("LineCodeErrorMax", "Line Code Error Max", "Maximum number of line code errors", (byte)StatLinkRx.LineCodeErrorMax),
                new EnumEntryDescriptor<byte>("LaserPower", "Laser Power", "Laser power", (byte)StatLinkRx.LaserPower),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)StatLinkRx.All),
            };
        }
    }
}
