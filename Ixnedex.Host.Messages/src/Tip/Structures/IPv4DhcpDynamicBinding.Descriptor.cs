/*
 * Exposes the six fields of IPv4DhcpDynamicBinding to the message framework as named, described
 * entries, each with a typed getter and setter. The StructureDescriptor base holds the type's
 * name, display name, description and category, and GetFields returns one field descriptor per
 * property. Setters go through the structure's public properties rather than its backing fields,
 * so a write made through a descriptor still raises PropertyChanged when the value changes.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class IPv4DhcpDynamicBindingDescriptor : StructureDescriptor<IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBindingDescriptor()
			: base("IPv4DhcpDynamicBinding", "I Pv4 Dhcp Dynamic Binding", "Single IPv4 DHCP dynamic binding information", Categories.Layer3, null)
		{
		}

		/// <summary>
		/// Gets all the field descriptors for this structure type.
		/// </summary>
		/// <returns>
		/// A list of field descriptors.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new array of fresh descriptors is built on each call. The order Ip, ClientMac,
			// LinkMac, ForwardingMac, ValidLifetime, LeaseAge is the order in which
			// IPv4DhcpDynamicBinding packs and unpacks them, taking 4 + 6 + 6 + 6 + 4 + 4 = 30
			// bytes in all.
			return new IFieldDescriptor[]
			{
				new IPv4DhcpDynamicBinding_IpFieldDescriptor(),
				new IPv4DhcpDynamicBinding_ClientMacFieldDescriptor(),
				new IPv4DhcpDynamicBinding_LinkMacFieldDescriptor(),
				new IPv4DhcpDynamicBinding_ForwardingMacFieldDescriptor(),
				new IPv4DhcpDynamicBinding_ValidLifetimeFieldDescriptor(),
				new IPv4DhcpDynamicBinding_LeaseAgeFieldDescriptor()
			};
		}

	}

	internal class IPv4DhcpDynamicBinding_IpFieldDescriptor : FieldDescriptor<IpAddress, IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBinding_IpFieldDescriptor()
			: base("Ip", "IP", "IP address")
		{
			
		}

		public override IpAddress GetValue(IPv4DhcpDynamicBinding parent)
		{
			return parent.Ip;
		}

		/// <summary>
		/// Assigns through the Ip property, so PropertyChanged is raised unless the new value
		/// compares equal to the current one.
		/// </summary>
		public override void SetValue(IPv4DhcpDynamicBinding parent, IpAddress value)
		{
			parent.Ip = value;
		}
	}

	/// <summary>
	/// The client, link and forwarding MAC descriptors differ only in which MacAddress property
	/// they read and write. Each of these values takes six bytes when the structure is packed.
	/// </summary>
	internal class IPv4DhcpDynamicBinding_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBinding_ClientMacFieldDescriptor()
			: base("ClientMac", "Client MAC", "Client MAC address")
		{
			
		}

		public override MacAddress GetValue(IPv4DhcpDynamicBinding parent)
		{
			return parent.ClientMac;
		}

		public override void SetValue(IPv4DhcpDynamicBinding parent, MacAddress value)
		{
			parent.ClientMac = value;
		}
	}

	internal class IPv4DhcpDynamicBinding_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBinding_LinkMacFieldDescriptor()
			: base("LinkMac", "Link MAC", "Logical Link MAC address")
		{
			
		}

		public override MacAddress GetValue(IPv4DhcpDynamicBinding parent)
		{
			return parent.LinkMac;
		}

		public override void SetValue(IPv4DhcpDynamicBinding parent, MacAddress value)
		{
			parent.LinkMac = value;
		}
	}

	internal class IPv4DhcpDynamicBinding_ForwardingMacFieldDescriptor : FieldDescriptor<MacAddress, IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBinding_ForwardingMacFieldDescriptor()
			: base("ForwardingMac", "Forwarding MAC", "Forwarding MAC address")
		{
			
		}

		public override MacAddress GetValue(IPv4DhcpDynamicBinding parent)
		{
			return parent.ForwardingMac;
		}

		public override void SetValue(IPv4DhcpDynamicBinding parent, MacAddress value)
		{
			parent.ForwardingMac = value;
		}
	}

	/// <summary>
	/// ValidLifetime and LeaseAge both hold seconds as a UInt32, which BinaryWriter writes as four
	/// little-endian bytes. The largest value they can hold is therefore 4294967295.
	/// </summary>
	internal class IPv4DhcpDynamicBinding_ValidLifetimeFieldDescriptor : FieldDescriptor<UInt32, IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBinding_ValidLifetimeFieldDescriptor()
			: base("ValidLifetime", "Valid Lifetime", "Valid lifetime in seconds")
		{
			
		}

		public override UInt32 GetValue(IPv4DhcpDynamicBinding parent)
		{
			return parent.ValidLifetime;
		}

		/// <summary>
		/// Writing the value the property already holds does nothing: the setter returns early and
		/// raises no change event.
		/// </summary>
		public override void SetValue(IPv4DhcpDynamicBinding parent, UInt32 value)
		{
			parent.ValidLifetime = value;
		}
	}

	internal class IPv4DhcpDynamicBinding_LeaseAgeFieldDescriptor : FieldDescriptor<UInt32, IPv4DhcpDynamicBinding>
	{
		public IPv4DhcpDynamicBinding_LeaseAgeFieldDescriptor()
			: base("LeaseAge", "Lease Age", "Lease age in seconds")
		{
			
		}

		public override UInt32 GetValue(IPv4DhcpDynamicBinding parent)
		{
			return parent.LeaseAge;
		}

		public override void SetValue(IPv4DhcpDynamicBinding parent, UInt32 value)
		{
			parent.LeaseAge = value;
		}
	}

}
