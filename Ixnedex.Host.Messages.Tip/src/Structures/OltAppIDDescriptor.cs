using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the enumeration for OltAppID.
	/// </summary>
	internal sealed class OltAppIDDescriptor : EnumDescriptor<OltAppID, byte>
	{
		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OltAppID"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "OLT App I D"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "Possible types of OLT application labels"; }
		}

		/// <summary>
		/// Gets the category this belongs to.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Misc; }
		}

		/// <summary>
		/// Gets a value indicating whether this enum is a flags type.
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the entries of the enumeration.
		/// </summary>
		/// <returns>The entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Values run from 1 with no 0 entry, so a zero byte has no listed name.
			return new[]
			{
				new EnumEntryDescriptor<byte>("Igmp", "IGMP", "OLT IGMP Proxy", 1),
				new EnumEntryDescriptor<byte>("Eapol", "Eapol", "EAPOL frame forwarding to host", 2),
				new EnumEntryDescriptor<byte>("Oam", "Oam", "OAM to ONU protocol", 3),
				new EnumEntryDescriptor<byte>("Dhcp", "Dhcp", "DHCP snooping/proxy", 4),
				new EnumEntryDescriptor<byte>("Arp", "Arp", "ARP snooping/proxy", 5),
				new EnumEntryDescriptor<byte>("Pppoe", "Pppoe", "PPPOE snooping/proxy", 6),
				new EnumEntryDescriptor<byte>("Mpcp", "Mpcp", "MPCP protocol", 7),
				new EnumEntryDescriptor<byte>("Loopback", "Loopback", "System loopback test", 8),
				new EnumEntryDescriptor<byte>("FrameForward", "Frame Forward", "Forward captured frames to host", 9),
				new EnumEntryDescriptor<byte>("MgmtComm", "Mgmt Comm", "Host interface over VLAN to NNI", 10),
				new EnumEntryDescriptor<byte>("Rstp", "Rstp", "RSTP", 11),
				new EnumEntryDescriptor<byte>("Ndp", "Ndp", "NDP", 12),
				new EnumEntryDescriptor<byte>("DhcpV6", "Dhcp V6", "DHCPv6", 13),
				new EnumEntryDescriptor<byte>("MpcpReport", "Mpcp Report", "MPCP reporting", 14),
				new EnumEntryDescriptor<byte>("LueStats", "Lue Stats", "OLT LUE custom statistics", 15),
			};
		}
	}
}
