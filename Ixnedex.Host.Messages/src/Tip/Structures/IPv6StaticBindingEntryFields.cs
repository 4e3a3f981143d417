/*
 * Maps each of the five properties of IPv6StaticBindingEntry to a descriptor. The order (Duid,
 * PrefixLen, Addr, LinkMac, SwitchingMac) matches IPv6StaticBindingEntryDescriptor.GetFields and
 * the order in which Pack writes them. Every SetValue goes through the entry's own property
 * setter, so it raises PropertyChanged only when the value differs and applies that setter's null
 * check.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Duid

	/// <summary>
	/// Duid is packed first and is counted at 10 bytes of the entry's 39-byte packed form (10 + 1 +
	/// 16 + 6 + 6) in IPv6StaticBindingEntry.GetByteLength.
	/// </summary>
	class IPv6StaticBindingEntry_DuidFieldDescriptor : FieldDescriptor<Duid, IPv6StaticBindingEntry>
	{

		public IPv6StaticBindingEntry_DuidFieldDescriptor()
			: base("Duid", "Duid", "Client DUID")
		{ }


		public override Duid GetValue(IPv6StaticBindingEntry parent)
		{
			return parent.Duid;
		}

		public override void SetValue(IPv6StaticBindingEntry parent, Duid value)
		{
			parent.Duid = value;
		}

	}
	#endregion

	#region PrefixLen

	class IPv6StaticBindingEntry_PrefixLenFieldDescriptor : FieldDescriptor<byte, IPv6StaticBindingEntry>
	{

		public IPv6StaticBindingEntry_PrefixLenFieldDescriptor()
			: base("PrefixLen", "Prefix Len", "Prefix length (0 indicates the next field is a full IP address, not a prefix)")
		{ }


		public override byte GetValue(IPv6StaticBindingEntry parent)
		{
			return parent.PrefixLen;
		}

		/// <summary>
		/// No range check is made here; 0 marks Addr as a full address, and any other value is
		/// taken as a prefix length.
		/// </summary>
		public override void SetValue(IPv6StaticBindingEntry parent, byte value)
		{
			parent.PrefixLen = value;
		}

	}
	#endregion

	#region Addr

	/// <summary>
	/// GetByteLength counts 16 bytes for Addr whatever PrefixLen holds.
	/// </summary>
	class IPv6StaticBindingEntry_AddrFieldDescriptor : FieldDescriptor<Ipv6Address, IPv6StaticBindingEntry>
	{

		public IPv6StaticBindingEntry_AddrFieldDescriptor()
			: base("Addr", "Addr", "IPv6 address/prefix")
		{ }


		public override Ipv6Address GetValue(IPv6StaticBindingEntry parent)
		{
			return parent.Addr;
		}

		public override void SetValue(IPv6StaticBindingEntry parent, Ipv6Address value)
		{
			parent.Addr = value;
		}

	}
	#endregion

	#region LinkMac

	class IPv6StaticBindingEntry_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, IPv6StaticBindingEntry>
	{

		public IPv6StaticBindingEntry_LinkMacFieldDescriptor()
			: base("LinkMac", "Link MAC", "Link MAC address")
		{ }


		public override MacAddress GetValue(IPv6StaticBindingEntry parent)
		{
			return parent.LinkMac;
		}

		public override void SetValue(IPv6StaticBindingEntry parent, MacAddress value)
		{
			parent.LinkMac = value;
		}

	}
	#endregion

	#region SwitchingMac

	/// <summary>
	/// LinkMac and SwitchingMac share the MacAddress type and are counted at 6 bytes each. They are
	/// told apart only by name and position, so keep this one last to match the packed order.
	/// </summary>
	class IPv6StaticBindingEntry_SwitchingMacFieldDescriptor : FieldDescriptor<MacAddress, IPv6StaticBindingEntry>
	{

		public IPv6StaticBindingEntry_SwitchingMacFieldDescriptor()
			: base("SwitchingMac", "Switching MAC", "Forwarding MAC address")
		{ }


		public override MacAddress GetValue(IPv6StaticBindingEntry parent)
		{
			return parent.SwitchingMac;
		}

		public override void SetValue(IPv6StaticBindingEntry parent, MacAddress value)
		{
			parent.SwitchingMac = value;
		}

	}
	#endregion
}
