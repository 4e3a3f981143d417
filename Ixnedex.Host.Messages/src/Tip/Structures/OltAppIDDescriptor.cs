namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the properties and typed descriptions of members of the enumeration "OltAppID".
   /// </summary>
   /// <remarks>For basic enumeration types, this is code-generated.</remarks>
   internal class OltAppIDDescriptor : MessageFramework.EnumDescriptor<OltAppID, byte>
   {
      /// <summary>
      /// Initializes the serializable enumeration type description
      /// </summary>
      public OltAppIDDescriptor()
         : base(
            "OltAppID",
            "OLT App I D",
            "Possible types of OLT application labels",
            Categories.Misc, false)
      {
      }

      /// <summary>
      /// Provides the descriptors of each value in the enum
      /// </summary>
      /// <remarks>
      /// Generally code-generated, intended to be called only
      /// from the constructor
      /// </remarks>
      /// <returns>Descriptors of the enumeration values</returns>
      public override System.Collections.Generic.IEnumerable<MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
      {
         // Entries start at 1, so a zero byte matches no named application. Each entry gives the
         // member name, display name, description and the byte value sent on the wire, and the
         // byte values must stay unique so a received byte maps back to one member.
         return new[]
         {
            new MessageFramework.EnumEntryDescriptor<byte>("Igmp", "IGMP", "OLT IGMP Proxy", 1),
            new MessageFramework.EnumEntryDescriptor<byte>("Eapol", "Eapol", "EAPOL frame forwarding to host", 2),
            new MessageFramework.EnumEntryDescriptor<byte>("Oam", "Oam", "OAM to ONU protocol", 3),
            new MessageFramework.EnumEntryDescriptor<byte>("Dhcp", "Dhcp", "DHCP snooping/proxy", 4),
            new MessageFramework.EnumEntryDescriptor<byte>("Arp", "Arp", "ARP snooping/proxy", 5),
            new MessageFramework.EnumEntryDescriptor<byte>("Pppoe", "Pppoe", "PPPoE snooping/proxy", 6),
            new MessageFramework.EnumEntryDescriptor<byte>("Mpcp", "Mpcp", "MPCP protocol", 7),
            new MessageFramework.EnumEntryDescriptor<byte>("Loopback", "Loopback", "System loopback test", 8),
            new MessageFramework.EnumEntryDescriptor<byte>("FrameForward", "Frame Forward", "Forward captured frames to host", 9),
            new MessageFramework.EnumEntryDescriptor<byte>("MgmtComm", "Mgmt Comm", "Host interface over VLAN to NNI", 10),
            new MessageFramework.EnumEntryDescriptor<byte>("Rstp", "Rstp", "RSTP", 11),
            new MessageFramework.EnumEntryDescriptor<byte>("Ndp", "Ndp", "NDP", 12),
            new MessageFramework.EnumEntryDescriptor<byte>("DhcpV6", "Dhcp V6", "DHCPv6", 13),
            new MessageFramework.EnumEntryDescriptor<byte>("MpcpReport", "Mpcp Report", "MPCP reporting", 14),
            new MessageFramework.EnumEntryDescriptor<byte>("LueStats", "Lue Stats", "OLT LUE custom statistics", 15)
         };
      }
   }
}
