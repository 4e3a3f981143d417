/*
 * Defines the sixteen layer-3 mode bits as a ushort flag enum, and a descriptor that lists each
 * bit's name, label and description for the message framework. The flags are the powers of two
 * from 1 to 32768, so together they use every bit of the 16-bit value. For example, a mode with
 * DHCP snooping, DHCP learning and ARP snooping enabled is 1 + 2 + 64 = 67.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltL3Mode : ushort
    {
        // Flags
        DhcpSnooping = 1,
        DhcpLearning = 2,
        RelayAgent = 4,
        RelayAgentSetGiaddr = 8,
        InsertOpt82ForUnicast = 16,
        TrustOtherRelayAgent = 32,
        /// <summary>
        /// The descriptor text says ARP snooping needs DHCP learning, but nothing in this enum or
        /// its descriptor enforces that pairing.
        /// </summary>
        ArpSnooping = 64,
        /// <summary>
        /// ArpProxy and RarpProxy each use one bit to choose between two modes: clear means
        /// directed and set means proxy, per the entry descriptions below.
        /// </summary>
        ArpProxy = 128,
        RarpSnooping = 256,
        RarpProxy = 512,
        DisableUpArpReqValidation = 1024,
        DisableDnArpReplyValidation = 2048,
        DisableUpArpReplyValidation = 4096,
        ExcludeUdpFragments = 8192,
        ValidateIpChecksum = 16384,
        /// <summary>
        /// This is the highest flag, 1 &lt;&lt; 15. Because the enum is ushort-backed, another flag
        /// would need a wider underlying type and changes to the UInt16 casts in the descriptor.
        /// </summary>
        ValidateUdpChecksum = 32768,
    }

    internal sealed class OltL3ModeDescriptor : EnumDescriptor<OltL3Mode, UInt16>
    {
        // Static "object" members

        public override string ShortName { get { return "OltL3Mode"; } }
        public override string LongName { get { return "OLT L3 Mode"; } }
        public override string Description { get { return "L3 mode bits"; } }

        public override ICategory Category { get { return Categories.Layer3; } }

        /// <summary>
        /// Reports the enum as a flag set, so one value may combine any of the sixteen bits.
        /// </summary>
        public override Boolean Flags { get { return true; } }

        /// <summary>
        /// The array follows the enum's bit order. Each value is cast to UInt16, which loses
        /// nothing because the enum is ushort-backed.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[]
                {
                    new EnumEntryDescriptor<UInt16>("DhcpSnooping", "Dhcp Snooping", "DHCP Snooping Enable", (UInt16)OltL3Mode.DhcpSnooping),
                    new EnumEntryDescriptor<UInt16>("DhcpLearning", "Dhcp Learning", "DHCP IP / MAC Address Learning Enable", (UInt16)OltL3Mode.DhcpLearning),
                    new EnumEntryDescriptor<UInt16>("RelayAgent", "Relay Agent", "DHCP Relay Agent (insert Option 82 if prov’d)", (UInt16)OltL3Mode.RelayAgent),
                    new EnumEntryDescriptor<UInt16>("RelayAgentSetGiaddr", "Relay Agent Set Giaddr", "DHCP Relay Agent Set 'giaddr'", (UInt16)OltL3Mode.RelayAgentSetGiaddr),
                    new EnumEntryDescriptor<UInt16>("InsertOpt82ForUnicast", "Insert Opt82 For Unicast", "Insert Opt 82 for Unicast DHCP Requests also", (UInt16)OltL3Mode.InsertOpt82ForUnicast),
                    new EnumEntryDescriptor<UInt16>("TrustOtherRelayAgent", "Trust Other Relay Agent", "Trust Other DHCP Relay Agent", (UInt16)OltL3Mode.TrustOtherRelayAgent),
                    new EnumEntryDescriptor<UInt16>("ArpSnooping", "Arp Snooping", "ARP Snooping Enable (Needs DHCP IP Learning)", (UInt16)OltL3Mode.ArpSnooping),
                    new EnumEntryDescriptor<UInt16>("ArpProxy", "Arp Proxy", "ARP Mode (0 = Directed ARP, 1 =ARP Proxy)", (UInt16)OltL3Mode.ArpProxy),
                    new EnumEntryDescriptor<UInt16>("RarpSnooping", "Rarp Snooping", "RARP Snooping Enable", (UInt16)OltL3Mode.RarpSnooping),
                    new EnumEntryDescriptor<UInt16>("RarpProxy", "Rarp Proxy", "RARP Mode (0=Directed RARP, 1=RARP Proxy)", (UInt16)OltL3Mode.RarpProxy),
                    new EnumEntryDescriptor<UInt16>("DisableUpArpReqValidation", "Disable Up Arp Req Validation", "Disable Upstream ARP Request validation", (UInt16)OltL3Mode.DisableUpArpReqValidation),
                    new EnumEntryDescriptor<UInt16>("DisableDnArpReplyValidation", "Disable Dn Arp Reply Validation", "Disable Downstream ARP Reply validation", (UInt16)OltL3Mode.DisableDnArpReplyValidation),
                    new EnumEntryDescriptor<UInt16>("DisableUpArpReplyValidation", "Disable Up Arp Reply Validation", "Disable Upstream ARP Reply validation", (UInt16)OltL3Mode.DisableUpArpReplyValidation),
                    new EnumEntryDescriptor<UInt16>("ExcludeUdpFragments", "Exclude Udp Fragments", "Exclude UDP multicast IP fragments", (UInt16)OltL3Mode.ExcludeUdpFragments),
                    new EnumEntryDescriptor<UInt16>("ValidateIpChecksum", "Validate IP Checksum", "Validate IP Checksum on received frames", (UInt16)OltL3Mode.ValidateIpChecksum),
                    new EnumEntryDescriptor<UInt16>("ValidateUdpChecksum", "Validate Udp Checksum", "Validate UDP Checksum on received frames", (UInt16)OltL3Mode.ValidateUdpChecksum),
                };
        }
    }
}
