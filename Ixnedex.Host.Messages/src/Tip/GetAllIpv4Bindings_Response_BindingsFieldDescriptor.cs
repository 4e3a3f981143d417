/*
 * Exposes the Bindings list of a GetAllIpv4BindingsResponseBase to the message framework, reading
 * and writing it through the Bindings property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	internal class GetAllIpv4Bindings_Response_BindingsFieldDescriptor : FieldDescriptor<BoundedList<IPv4DhcpDynamicDestBinding>, GetAllIpv4BindingsResponseBase>
	{
		public GetAllIpv4Bindings_Response_BindingsFieldDescriptor() : base("Bindings", "Bindings", "IPv4 DHCP Bindings")
		{
		}
		public override IListFieldInfo GetListInfo()
		{
			// The third argument ties the list to its count field descriptor, as the DHCPv6 option
			// data descriptor does for its bytes.
			return new ListFieldInfo<IPv4DhcpDynamicDestBinding>(null, null, new GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor());
		}
		public override BoundedList<IPv4DhcpDynamicDestBinding> GetValue(GetAllIpv4BindingsResponseBase parent)
		{
			return parent.Bindings;
		}
		public override void SetValue(GetAllIpv4BindingsResponseBase parent, BoundedList<IPv4DhcpDynamicDestBinding> value)
		{
			// Assignment goes through the Bindings property, so any checks that setter makes apply
			// here.
			parent.Bindings = value;
		}
	}
}
