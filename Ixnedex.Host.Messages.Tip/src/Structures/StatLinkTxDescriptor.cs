/*
 * Describes the StatLinkTx enum to the message framework, giving each transmitted-link statistic
 * element an identifier, a label, a description and a byte code. The name properties, the
 * Statistics category and a false Flags value identify the descriptor. GetEntries holds the
 * element list. Instances keep no fields, so the output does not depend on the instance.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Statistic elements for the 'LinkTx' group
    /// </summary>
    internal sealed class StatLinkTxDescriptor : EnumDescriptor<StatLinkTx, byte>
    {
        /// <summary>
        /// Kept equal to the enum type name, so this descriptor is found under that name.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "StatLinkTx";
            }
        }

        /// <summary>
        /// Display form of the short name.
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Stat Link Tx";
            }
        }

        /// <summary>
        /// Repeats the class summary text.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Statistic elements for the 'LinkTx' group";
            }
        }

        /// <summary>
        /// Places this enum among the statistic descriptors.
        /// </summary>
        public override ICategory Category
        {
            get 
            {
                return Categories.Statistics;
            }
        }

        /// <summary>
        /// False means each StatLinkTx value stands for a single element and is not OR-combined
        /// with others.
        /// </summary>
        public override bool Flags
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a freshly built array each time, so no caller shares or changes another caller's
        /// copy.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each byte value is cast from a StatLinkTx member, so the enum stays the only source
            // of the numeric codes. This list carries GATE frame and byte counters and MPCP link,
            // register and gate counters. It has no undersize, oversize or line-code entries. None
            // opens the list and All closes it.
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)StatLinkTx.None),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes successfully transmitted", (byte)StatLinkTx.Bytes),
                new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)", (byte)StatLinkTx.Frames),
                new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", (byte)StatLinkTx.UnicastFrames),
                new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", (byte)StatLinkTx.MulticastFrames),
                new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", (byte)StatLinkTx.BroadcastFrames),
                new EnumEntryDescriptor<byte>("Tx64ByteFrames", "Tx64 Byte Frames", "Number of 64 byte packets transmitted", (byte)StatLinkTx.Tx64ByteFrames),
                new EnumEntryDescriptor<byte>("Tx65_127ByteFrames", "Tx65_127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes", (byte)StatLinkTx.Tx128ByteFrames),
                new EnumEntryDescriptor<byte>("Tx128_255ByteFrames", "Tx128_255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes", (byte)StatLinkTx.Tx256ByteFrames),
                new EnumEntryDescriptor<byte>("Tx256_511ByteFrames", "Tx256_511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes", (byte)StatLinkTx.Tx512ByteFrames),
                new EnumEntryDescriptor<byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", (byte)StatLinkTx.Tx1024ByteFrames),
                new EnumEntryDescriptor<byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", (byte)StatLinkTx.Tx1522ByteFrames),
                new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", (byte)StatLinkTx.GreaterThan1522ByteFrames),
                new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", "Number of frames transmitted with bad FCS", (byte)StatLinkTx.FcsErrors),
                new EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", "Number of MPCP frames transmitted", (byte)StatLinkTx.MpcpFrames),
                new EnumEntryDescriptor<byte>("MpcpBytes", "Mpcp Bytes", "Number of bytes transmitted in MPCP frames", (byte)StatLinkTx.MpcpBytes),
                new EnumEntryDescriptor<byte>("MpcpLinkFrames", "Mpcp Link Frames", "MPCP link frames transmitted", (byte)StatLinkTx.MpcpLinkFrames),
                new EnumEntryDescriptor<byte>("MpcpRegister", "Mpcp Register", "MPCP register frames transmitted (always 1)", (byte)StatLinkTx.MpcpRegister),
                new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", "MPCP gates transmitted", (byte)StatLinkTx.MpcpGates),
                new EnumEntryDescriptor<byte>("GateFrames", "Gate Frames", "Number of GATE frames transmitted", (byte)StatLinkTx.GateFrames),
                new EnumEntryDescriptor<byte>("GateBytes", "Gate Bytes", "Number of bytes transmitted in GATE frames", (byte)StatLinkTx.GateBytes),
                new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "Number of OAM frames transmitted", (byte)StatLinkTx.OamFrames),
                new EnumEntryDescriptor<byte>("OamBytes", "Oam Bytes", "Number of bytes transmitted in OAM frames", (byte)StatLinkTx.OamBytes),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)StatLinkTx.All),
            };
        }
    }
}
