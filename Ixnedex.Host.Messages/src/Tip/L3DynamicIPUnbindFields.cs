/*
 * Gives each of the four fields of L3DynamicIPUnbindMessage (Link, ClientMac, ClientIp and Vid) a
 * descriptor whose GetValue and SetValue go straight to the matching property.
 * L3DynamicIPUnbindDescriptor lists them in this order for both its all-fields and response-fields
 * lists.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region Link

	/// <summary>
	/// Link is typed as a MacAddress, so the OLT logical link is identified by an address value
	/// rather than a number.
	/// </summary>
	class L3DynamicIPUnbind_Response_LinkFieldDescriptor : FieldDescriptor<MacAddress, L3DynamicIPUnbindMessage>
	{
		public L3DynamicIPUnbind_Response_LinkFieldDescriptor()
			: base("Link", "Link", "OLT logical link associated with client")
		{}

		public override MacAddress GetValue(L3DynamicIPUnbindMessage parent)
		{
			return parent.Link;
		}

		public override void SetValue(L3DynamicIPUnbindMessage parent, MacAddress value)
		{
			parent.Link = value;
		}
	}
	#endregion

	#region ClientMac

	class L3DynamicIPUnbind_Response_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, L3DynamicIPUnbindMessage>
	{
		public L3DynamicIPUnbind_Response_ClientMacFieldDescriptor()
			: base("ClientMac", "Client MAC", "Client MAC address")
		{}

		public override MacAddress GetValue(L3DynamicIPUnbindMessage parent)
		{
			return parent.ClientMac;
		}

		public override void SetValue(L3DynamicIPUnbindMessage parent, MacAddress value)
		{
			parent.ClientMac = value;
		}
	}
	#endregion

	#region ClientIp

	/// <summary>
	/// ClientIp uses the IpAddress type, unlike the Ipv6Address used by the static binding entry.
	/// </summary>
	class L3DynamicIPUnbind_Response_ClientIpFieldDescriptor : FieldDescriptor<IpAddress, L3DynamicIPUnbindMessage>
	{
		public L3DynamicIPUnbind_Response_ClientIpFieldDescriptor()
			: base("ClientIp", "Client IP", "Client IP address")
		{}

		public override IpAddress GetValue(L3DynamicIPUnbindMessage parent)
		{
			return parent.ClientIp;
		}

		public override void SetValue(L3DynamicIPUnbindMessage parent, IpAddress value)
		{
			parent.ClientIp = value;
		}
	}
	#endregion

	#region Vid

	/// <summary>
	/// Vid is a ushort, so any value from 0 to 65535 passes through here; this descriptor makes no
	/// VLAN range check.
	/// </summary>
	class L3DynamicIPUnbind_Response_VidFieldDescriptor : FieldDescriptor<ushort, L3DynamicIPUnbindMessage>
	{
		public L3DynamicIPUnbind_Response_VidFieldDescriptor()
			: base("Vid", "Vid", "Network VLAN ID")
		{}

		public override ushort GetValue(L3DynamicIPUnbindMessage parent)
		{
			return parent.Vid;
		}

		public override void SetValue(L3DynamicIPUnbindMessage parent, ushort value)
		{
			parent.Vid = value;
		}
	}
	#endregion
	
}
