/*
 * Describes the IPv6DynamicBindingEntry structure to the message framework so that generic tooling
 * can list, read and write its fields without knowing the type. The structure descriptor registers
 * the type under the Layer3 category. Its GetFields returns seven field descriptors, one for each
 * property of the entry. Each field descriptor pairs a name, a display name and a description with
 * a getter and setter that forward straight to one property of the entry passed in.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Field order here is the order tools show, and it follows the wire layout.
	/// </summary>
	internal class IPv6DynamicBindingEntryDescriptor : StructureDescriptor<IPv6DynamicBindingEntry>
	{
		/// <summary>
		/// Passes the type name, a spaced display name, a description and the Layer3 category to
		/// the base, with null as the final argument.
		/// </summary>
		public IPv6DynamicBindingEntryDescriptor()
			: base("IPv6DynamicBindingEntry", "I Pv6 Dynamic Binding Entry", "A full IPv6 dynamic binding entry", Categories.Layer3, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new array and new descriptor instances are built on every call.
			return new IFieldDescriptor[]
			{
				new IPv6DynamicBindingEntry_DuidFieldDescriptor(),
				new IPv6DynamicBindingEntry_PrefixLenFieldDescriptor(),
				new IPv6DynamicBindingEntry_AddrFieldDescriptor(),
				new IPv6DynamicBindingEntry_LinkMacFieldDescriptor(),
				new IPv6DynamicBindingEntry_SwitchingMacFieldDescriptor(),
				new IPv6DynamicBindingEntry_ValidLifetimeFieldDescriptor(),
				new IPv6DynamicBindingEntry_LeaseAgeFieldDescriptor()
			};
		}
	}

	internal class IPv6DynamicBindingEntry_DuidFieldDescriptor : FieldDescriptor<Duid, IPv6DynamicBindingEntry>
	{
		public IPv6DynamicBindingEntry_DuidFieldDescriptor()
			: base("Duid", "Duid", "Client DUID")
		{
		}

		public override Duid GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.Duid;
		}

		/// <summary>
		/// Stores the value as given, with no checks, so any range rule has to be kept by the
		/// caller.
		/// </summary>
		public override void SetValue(IPv6DynamicBindingEntry parent, Duid value)
		{
			parent.Duid = value;
		}
	}

	internal class IPv6DynamicBindingEntry_PrefixLenFieldDescriptor : FieldDescriptor<byte, IPv6DynamicBindingEntry>
	{
		/// <summary>
		/// Its value governs how Addr is read: 0 means Addr holds a full address, while a value
		/// such as 64 marks Addr as a /64 prefix.
		/// </summary>
		public IPv6DynamicBindingEntry_PrefixLenFieldDescriptor()
			: base("PrefixLen", "Prefix Len", "Prefix length (0 indicates the next field is a full IP address, not a prefix)")
		{
		}

		public override byte GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.PrefixLen;
		}

		public override void SetValue(IPv6DynamicBindingEntry parent, byte value)
		{
			parent.PrefixLen = value;
		}
	}

	/// <summary>
	/// Reads correctly only together with PrefixLen, since the same Ipv6Address slot carries either
	/// a whole address or a prefix.
	/// </summary>
	internal class IPv6DynamicBindingEntry_AddrFieldDescriptor : FieldDescriptor<Ipv6Address, IPv6DynamicBindingEntry>
	{
		public IPv6DynamicBindingEntry_AddrFieldDescriptor()
			: base("Addr", "Addr", "IPv6 address/prefix")
		{
		}

		public override Ipv6Address GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.Addr;
		}

		public override void SetValue(IPv6DynamicBindingEntry parent, Ipv6Address value)
		{
			parent.Addr = value;
		}
	}

	/// <summary>
	/// LinkMac and SwitchingMac share the MacAddress type, so swapping the two descriptors would
	/// still compile but mislabel the data.
	/// </summary>
	internal class IPv6DynamicBindingEntry_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, IPv6DynamicBindingEntry>
	{
		public IPv6DynamicBindingEntry_LinkMacFieldDescriptor()
			: base("LinkMac", "Link MAC", "Link MAC address")
		{
		}

		public override MacAddress GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.LinkMac;
		}

		public override void SetValue(IPv6DynamicBindingEntry parent, MacAddress value)
		{
			parent.LinkMac = value;
		}
	}

	internal class IPv6DynamicBindingEntry_SwitchingMacFieldDescriptor : FieldDescriptor<MacAddress, IPv6DynamicBindingEntry>
	{
		public IPv6DynamicBindingEntry_SwitchingMacFieldDescriptor()
			: base("SwitchingMac", "Switching MAC", "Forwarding MAC address")
		{
		}

		public override MacAddress GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.SwitchingMac;
		}

		public override void SetValue(IPv6DynamicBindingEntry parent, MacAddress value)
		{
			parent.SwitchingMac = value;
		}
	}

	/// <summary>
	/// Held as an unsigned 32-bit value, so it cannot be negative.
	/// </summary>
	internal class IPv6DynamicBindingEntry_ValidLifetimeFieldDescriptor : FieldDescriptor<uint, IPv6DynamicBindingEntry>
	{
		public IPv6DynamicBindingEntry_ValidLifetimeFieldDescriptor()
			: base("ValidLifetime", "Valid Lifetime", "Valid lifetime")
		{
		}

		public override uint GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.ValidLifetime;
		}

		public override void SetValue(IPv6DynamicBindingEntry parent, uint value)
		{
			parent.ValidLifetime = value;
		}
	}

	/// <summary>
	/// Also unsigned 32-bit; it is kept separately from ValidLifetime and is not derived from it
	/// here.
	/// </summary>
	internal class IPv6DynamicBindingEntry_LeaseAgeFieldDescriptor : FieldDescriptor<uint, IPv6DynamicBindingEntry>
	{
		public IPv6DynamicBindingEntry_LeaseAgeFieldDescriptor()
			: base("LeaseAge", "Lease Age", "Lease age")
		{
		}

		public override uint GetValue(IPv6DynamicBindingEntry parent)
		{
			return parent.LeaseAge;
		}

		public override void SetValue(IPv6DynamicBindingEntry parent, uint value)
		{
			parent.LeaseAge = value;
		}
	}
}
