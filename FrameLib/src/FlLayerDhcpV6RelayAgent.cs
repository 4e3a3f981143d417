using System.Collections.Generic;
using System.IO;
using Utilities;
namespace FrameLib
{
/// <summary>
/// Layer for DHCPv6 Relay Agent/Forwarded-uses UDP port 547
/// </summary>
    public class FlLayerDhcpV6RelayAgent : FlLayer
    {
        /// <summary>
        /// Written as a single byte on Pack and read back as a single byte on Unpack, so values
        /// above 255 do not round-trip.
        /// </summary>
        public FlDhcpV6MessageTypes MessageType { get; set; }
        public byte HopCount { get; set; }
        public Ipv6Address LinkAddress { get; set; }
        public Ipv6Address PeerAddress { get; set; }
        public List<FlDhcpV6OptionBase> Options { get; private set; }


        /// <summary>
        /// Creates an instance of FlLayerDhcpv6RelayAgent
        /// </summary>
        public FlLayerDhcpV6RelayAgent()
            : this(FlDhcpV6MessageTypes.Advertise, 0, new Ipv6Address(), new Ipv6Address())
        {

        }


        /// <summary>
        /// Creates an instance of FlLayerDhcpv6RelayAgent
        /// </summary>
        public FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes type, byte hops, Ipv6Address linkAddr, Ipv6Address peerAddr)
        {
            // The options list is created before the fields are set, so Unpack can append to it
            // straight after the chaining constructor runs.
            Options = new List<FlDhcpV6OptionBase>();
            MessageType = type;
            HopCount = hops;
            LinkAddress = linkAddr;
            PeerAddress = peerAddr;
        }


        /// <summary>
        /// Creates an instance of FlLayerDhcpv6RelayAgent
        /// </summary>
        public FlLayerDhcpV6RelayAgent(BinaryReader b)
            : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Adds a DHCPv6 option to the packet
        /// </summary>
        public void AddOption(FlDhcpV6OptionBase newOption)
        {
            Options.Add(newOption);
        }


        /// <summary>
        /// Clears all options
        /// </summary>
        public void ClearOptions()
        {
            Options.Clear();
        }


        /// <summary>
        /// Packs the layer into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            b.Write((byte)MessageType);
            b.Write(HopCount);
            LinkAddress.Pack(b);
            PeerAddress.Pack(b);

            // Options are written in list order with no separate length field, so the packed size
            // is exactly 34 bytes plus the sum of the option sizes.
            foreach(FlDhcpV6OptionBase option in Options)
            {
                option.Pack(b);
            }
        }


        /// <summary>
        /// Unpacks the layer from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            HopCount = b.ReadByte();
            LinkAddress = new Ipv6Address(b);
            PeerAddress = new Ipv6Address(b);

            // The loop only stops at the end of the underlying stream, so any bytes after this
            // layer in the same stream are parsed as further options.
            while (b.BaseStream.Position + 4 <= b.BaseStream.Length)        // Need at least 4 bytes to read out the next option's code and length
            {
                ushort optionCode = b.ReadUInt16();
                if (FlDhcpV6OptionBase.IsSupportedOption(optionCode))
                {
                    // Only the two-byte code has been consumed at this point, so UnpackOption is
                    // expected to continue from the length field.
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)optionCode));
                }
                else
                {
                    // Skip the content of options that are not supported
                    ushort optionLength = b.ReadUInt16();
                    // An unsupported option with a length that points past the end moves Position
                    // beyond Length, and the loop condition then ends parsing.
                    b.BaseStream.Position += optionLength;
                }
            }
        }


        /// <summary>
        /// Unpacks and layer from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        /// <param name="length"></param>
        public void UnpackAsOption(BinaryReader b, ushort length)
        {
            MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            HopCount = b.ReadByte();
            LinkAddress = new Ipv6Address(b);
            PeerAddress = new Ipv6Address(b);

            // Subtract 34 for Message type, hop count, link address, and peer address
            int optionsLength = length - 34;
            // The counter i tracks bytes consumed inside this option, so parsing stops at the
            // option's own length rather than at the end of the stream.
            for (int i = 0; i + 4 <= optionsLength; )
            {
                // Read out the option code and length and check if it's supported
                ushort optionCode = b.ReadUInt16();
                ushort optionLength = b.ReadUInt16();
                // Both the declared options length and the real stream length are checked before
                // skipping or parsing, so a truncated option throws instead of reading into the
                // next field.
                if (i + 4 + optionLength > optionsLength ||
                    b.BaseStream.Position + optionLength > b.BaseStream.Length)
                {
                    throw new EndOfStreamException();
                }

                if (FlDhcpV6OptionBase.IsSupportedOption(optionCode))
                {
                    // Stepping back two bytes leaves the stream at the length field, which matches
                    // the position the Unpack loop uses for UnpackOption.
                    b.BaseStream.Position -= 2;   // Reset stream position so we can unpack the whole option
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)optionCode));
                }
                else
                {
                    b.BaseStream.Position += optionLength;
                }
                // Each option takes 4 header bytes plus its payload; for example a 6-byte
                // interface id advances i by 10.
                i += optionLength + 4;
            }
        }


        /// <summary>
        /// Fills any dynamic fields such as payload links
        /// </summary>
        public void FillDynamicFields()
        {
            foreach (FlDhcpV6OptionBase option in Options)
            {
                option.FillDynamicFields();
            }
        }
    }
}
