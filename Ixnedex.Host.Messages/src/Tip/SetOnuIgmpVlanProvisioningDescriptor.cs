/*
 * Describes the Set ONU IGMP VLAN Provisioning exchange, message 212, to the message framework:
 * the request and response types it pairs, how each converts to the matching Get message 211, and
 * the fields each side carries. The Set request uses the Get response's layout and field
 * descriptors. Converting it gives a Get response with cloned Onu and Vlans and the same
 * ActionForUnmanaged. The Set response, like a Get request, holds only the Onu identifier.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class  SetOnuIgmpVlanProvisioningDescriptor : MessageDescriptor
	{
		public SetOnuIgmpVlanProvisioningDescriptor() : base(typeof(SetOnuIgmpVlanProvisioningRequest),typeof(SetOnuIgmpVlanProvisioningResponse),(ushort)212,"SetOnuIgmpVlanProvisioning","Set ONU IGMP VLAN Provisioning","ONU IGMP VLAN provsioning",Categories.Igmp) {  }

		/// <summary>
		/// Each access builds a new array holding one converter, which maps a Set request to a Get
		/// response with ID 211 by calling ToGetResponse on the source.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { 
return new IMessageConverter[]{
 new MessageConverter<SetOnuIgmpVlanProvisioningRequest,GetOnuIgmpVlanProvisioningResponse>("Get ONU IGMP VLAN Provisioning Response",(ushort)211,ToGetResponse)}; } }
		/// <summary>
		/// The reverse direction maps a Set response to a Get request with ID 211, copying only the
		/// cloned Onu.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get { 
return new IMessageConverter[]{
 new MessageConverter<SetOnuIgmpVlanProvisioningResponse,GetOnuIgmpVlanProvisioningRequest>("Get ONU IGMP VLAN Provisioning Request",(ushort)211,ToGetRequest)}; } }

		private static GetOnuIgmpVlanProvisioningResponse ToGetResponse(SetOnuIgmpVlanProvisioningRequest source) { return source.ToGetResponse(); }
		private static GetOnuIgmpVlanProvisioningRequest ToGetRequest(SetOnuIgmpVlanProvisioningResponse source) { return source.ToGetRequest(); }
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{ new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor(),new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor()}; 
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{ new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()}; 
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request lists the same four fields as GetAllFields: the Onu ID, the action for
			// unmanaged groups, the VLAN count and the VLAN list.
			return new IFieldDescriptor[]{ new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor(),new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor()}; 
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response holds only the Onu ID field, which SendResult compares with the
			// request's Onu after a successful send.
			return new IFieldDescriptor[]{ new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()}; 
		}
	}
}
