/*
 * Describes the uint-backed OltIPv4DhcpModeBits enum to the message framework under the Layer3
 * category. It gives one entry per mode bit, each with a name, display name and help text. These
 * bits make up the word that manages the OLT's IPv4 DHCP, ARP and RARP handling.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltIPv4DhcpModeBitsDescriptor : EnumDescriptor<OltIPv4DhcpModeBits, uint>
  {
    /// <summary>
    /// The last argument is true here, while the laser compliance descriptor passes false for its
    /// consecutive codes. The values below are single bits instead.
    /// </summary>
    public OltIPv4DhcpModeBitsDescriptor() : base(
      "OltIPv4DhcpModeBits",
      "OLT I Pv4 Dhcp Mode Bits",
      "Mode bits to manage OLT IPv4 DHCP parameters",
      Categories.Layer3,
      true)
    {
    }

    /// <summary>
    /// Each value is one bit, so a mode word is the bitwise OR of the entries wanted. For example,
    /// DhcpSnooping with RelayAgent and ArpSnooping gives 1 | 8 | 128 = 137. A zero bit does not
    /// always mean off: ArpProxy and RarpProxy select a mode, and the Disable entries turn checks
    /// off when set, while ValidateIpChecksum and ValidateUdpChecksum turn checks on.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
    {
      // Values run from bit 0 (1) to bit 25 (33554432), all within a uint, and 4 has no entry.
      // Inserting, appending, removing and overwriting Option 82 are separate bits, and nothing in
      // this descriptor stops several from being set together.
      return new [] {
        new EnumEntryDescriptor<uint>("DhcpSnooping", "Dhcp Snooping", "DHCP Snooping Enable", 1u),
        new EnumEntryDescriptor<uint>("DhcpAutoReport", "Dhcp Auto Report", "DHCP Bind / Unbind Autonomous Report Enable", 2u),
        new EnumEntryDescriptor<uint>("RelayAgent", "Relay Agent", "DHCP Relay Agent (enable Option 82 manipulation)", 8u),
        new EnumEntryDescriptor<uint>("RelayAgentSetGiaddr", "Relay Agent Set Giaddr", "DHCP Relay Agent Set 'giaddr'", 16u),
        new EnumEntryDescriptor<uint>("InsertOpt82ForUnicast", "Insert Opt82 For Unicast", "Insert Opt 82 for Unicast DHCP Requests also", 32u),
        new EnumEntryDescriptor<uint>("TrustOtherRelayAgent", "Trust Other Relay Agent", "Trust Other DHCP Relay Agent", 64u),
        new EnumEntryDescriptor<uint>("ArpSnooping", "Arp Snooping", "ARP Snooping Enable (Needs DHCP IP Learning)", 128u),
        new EnumEntryDescriptor<uint>("ArpProxy", "Arp Proxy", "ARP Mode (0 = Directed ARP, 1 =ARP Proxy)", 256u),
        new EnumEntryDescriptor<uint>("RarpSnooping", "Rarp Snooping", "RARP Snooping Enable", 512u),
        new EnumEntryDescriptor<uint>("RarpProxy", "Rarp Proxy", "RARP Mode (0=Directed RARP, 1=RARP Proxy)", 1024u),
        new EnumEntryDescriptor<uint>("DisableUpArpReqValidation", "Disable Up Arp Req Validation", "Disable Upstream ARP Request validation", 2048u),
        new EnumEntryDescriptor<uint>("DisableDnArpReplyValidation", "Disable Dn Arp Reply Validation", "Disable Downstream ARP Reply validation", 4096u),
        new EnumEntryDescriptor<uint>("DisableUpArpReplyValidation", "Disable Up Arp Reply Validation", "Disable Upstream ARP Reply validation", 8192u),
        new EnumEntryDescriptor<uint>("ExcludeUdpFragments", "Exclude Udp Fragments", "Exclude UDP multicast IP fragments", 16384u),
        new EnumEntryDescriptor<uint>("ValidateIpChecksum", "Validate IP Checksum", "Validate IP Checksum on received frames", 32768u),
        new EnumEntryDescriptor<uint>("ValidateUdpChecksum", "Validate Udp Checksum", "Validate UDP Checksum on received frames", 65536u),
        new EnumEntryDescriptor<uint>("DisableDnInformAckReplyValidation", "Disable Dn Inform Ack Reply Validation", "Disable Downstream INFORM ACK Reply validation", 131072u),
        new EnumEntryDescriptor<uint>("DisableUpReleaseValidation", "Disable Up Release Validation", "Disable Upstream RELEASE validation", 262144u),
        new EnumEntryDescriptor<uint>("DisableUpDeclineValidation", "Disable Up Decline Validation", "Disable Upstream DECLINE validation", 524288u),
        new EnumEntryDescriptor<uint>("OverwriteClientOption82", "Overwrite Client Option82", "Overwrite Client's Option 82", 1048576u),
        new EnumEntryDescriptor<uint>("MacBasedHwForwarding", "MAC Based Hw Forwarding", "Use MAC address based HW forwarding rules", 2097152u),
        new EnumEntryDescriptor<uint>("IPBasedHwForwarding", "I P Based Hw Forwarding", "Use IPv4 address based HW forwarding rules", 4194304u),
        new EnumEntryDescriptor<uint>("InsertOption82BeforeClient", "Insert Option 82 Before Client", "Insert Option 82 before the client-side Option 82", 8388608u),
        new EnumEntryDescriptor<uint>("AppendOption82AfterClient", "Append Option 82 After Client", "Append Option 82 after the client-side Option 82", 16777216u),
        new EnumEntryDescriptor<uint>("RemoveClientOption82", "Remove Client Option 82", "Remove the client-side Option 82", 33554432u)
      };
    }
  }
}
