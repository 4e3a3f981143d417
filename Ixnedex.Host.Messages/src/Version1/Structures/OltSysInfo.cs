using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structures.OltSysInfo items

    #region Enums

    #region OltL3Mode

    /// <summary>
    /// L3 mode bits
    /// </summary>
    [Flags]
    public enum OltL3Mode : ushort
    {
        /// <summary>
        /// DHCP Snooping Enable
        /// </summary>
        DhcpSnooping = 1,

        /// <summary>
        /// DHCP IP / MAC Address Learning Enable
        /// </summary>
        DhcpLearning = 2,

        /// <summary>
        /// DHCP Relay Agent (insert Option 82 if prov’d)
        /// </summary>
        RelayAgent = 4,

        /// <summary>
        /// DHCP Relay Agent Set 'giaddr'
        /// </summary>
        RelayAgentSetGiaddr = 8,

        /// <summary>
        /// Insert Opt 82 for Unicast DHCP Requests also
        /// </summary>
        InsertOpt82ForUnicast = 16,

        /// <summary>
        /// Trust Other DHCP Relay Agent
        /// </summary>
        TrustOtherRelayAgent = 32,

        /// <summary>
        /// ARP Snooping Enable (Needs DHCP IP Learning)
        /// </summary>
        ArpSnooping = 64,

        /// <summary>
        /// ARP Mode (0 = Directed ARP, 1 =ARP Proxy)
        /// </summary>
        ArpProxy = 128,

        /// <summary>
        /// RARP Snooping Enable
        /// </summary>
        RarpSnooping = 256,

        /// <summary>
        /// RARP Mode (0=Directed RARP, 1=RARP Proxy)
        /// </summary>
        RarpProxy = 512,

        /// <summary>
        /// Disable Upstream ARP Request validation
        /// </summary>
        DisableUpArpReqValidation = 1024,

        /// <summary>
        /// Disable Downstream ARP Reply validation
        /// </summary>
        DisableDnArpReplyValidation = 2048,

        /// <summary>
        /// Disable Upstream ARP Reply validation
        /// </summary>
        DisableUpArpReplyValidation = 4096,

        /// <summary>
        /// Exclude UDP multicast IP fragments
        /// </summary>
        ExcludeUdpFragments = 8192,

        /// <summary>
        /// Validate IP Checksum on received frames
        /// </summary>
        ValidateIpChecksum = 16384,

        /// <summary>
        /// Validate UDP Checksum on received frames
        /// </summary>
        ValidateUdpChecksum = 32768,
    }

    #endregion

    /// <summary>
    /// Sixteen single-bit flags fill the whole ushort; the wire value is the OR of the chosen bits,
    /// for example DhcpSnooping | ArpSnooping = 65.
    /// </summary>
    class OltL3ModeDescriptor : EnumDescriptor<OltL3Mode, ushort>
    {
        public OltL3ModeDescriptor()
            : base("OltL3Mode", "OLT L3 Mode", "L3 mode bits", Categories.Layer3, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("DhcpSnooping", "Dhcp Snooping", "DHCP Snooping Enable", (ushort)OltL3Mode.DhcpSnooping),
                new EnumEntryDescriptor<ushort>("DhcpLearning", "Dhcp Learning", "DHCP IP / MAC Address Learning Enable", (ushort)OltL3Mode.DhcpLearning),
                new EnumEntryDescriptor<ushort>("RelayAgent", "Relay Agent", "DHCP Relay Agent (insert Option 82 if prov’d)", (ushort)OltL3Mode.RelayAgent),
                new EnumEntryDescriptor<ushort>("RelayAgentSetGiaddr", "Relay Agent Set Giaddr", "DHCP Relay Agent Set 'giaddr'", (ushort)OltL3Mode.RelayAgentSetGiaddr),
                new EnumEntryDescriptor<ushort>("InsertOpt82ForUnicast", "Insert Opt82 For Unicast", "Insert Opt 82 for Unicast DHCP Requests also", (ushort)OltL3Mode.InsertOpt82ForUnicast),
                new EnumEntryDescriptor<ushort>("TrustOtherRelayAgent", "Trust Other Relay Agent", "Trust Other DHCP Relay Agent", (ushort)OltL3Mode.TrustOtherRelayAgent),
                new EnumEntryDescriptor<ushort>("ArpSnooping", "Arp Snooping", "ARP Snooping Enable (Needs DHCP IP Learning)", (ushort)OltL3Mode.ArpSnooping),
                new EnumEntryDescriptor<ushort>("ArpProxy", "Arp Proxy", "ARP Mode (0 = Directed ARP, 1 =ARP Proxy)", (ushort)OltL3Mode.ArpProxy),
                new EnumEntryDescriptor<ushort>("RarpSnooping", "Rarp Snooping", "RARP Snooping Enable", (ushort)OltL3Mode.RarpSnooping),
                new EnumEntryDescriptor<ushort>("RarpProxy", "Rarp Proxy", "RARP Mode (0=Directed RARP, 1=RARP Proxy)", (ushort)OltL3Mode.RarpProxy),
                new EnumEntryDescriptor<ushort>("DisableUpArpReqValidation", "Disable Up Arp Req Validation", "Disable Upstream ARP Request validation", (ushort)OltL3Mode.DisableUpArpReqValidation),
                new EnumEntryDescriptor<ushort>("DisableDnArpReplyValidation", "Disable Dn Arp Reply Validation", "Disable Downstream ARP Reply validation", (ushort)OltL3Mode.DisableDnArpReplyValidation),
                new EnumEntryDescriptor<ushort>("DisableUpArpReplyValidation", "Disable Up Arp Reply Validation", "Disable Upstream ARP Reply validation", (ushort)OltL3Mode.DisableUpArpReplyValidation),
                new EnumEntryDescriptor<ushort>("ExcludeUdpFragments", "Exclude Udp Fragments", "Exclude UDP multicast IP fragments", (ushort)OltL3Mode.ExcludeUdpFragments),
                new EnumEntryDescriptor<ushort>("ValidateIpChecksum", "Validate IP Checksum", "Validate IP Checksum on received frames", (ushort)OltL3Mode.ValidateIpChecksum),
                new EnumEntryDescriptor<ushort>("ValidateUdpChecksum", "Validate Udp Checksum", "Validate UDP Checksum on received frames", (ushort)OltL3Mode.ValidateUdpChecksum),
            };
        }
    }

    #endregion

    #endregion
}
