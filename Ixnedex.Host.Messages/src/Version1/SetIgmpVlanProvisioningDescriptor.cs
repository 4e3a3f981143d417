/*
 * Describes message 0xBA, Set IGMP VLAN provisioning, to the message framework: its request and
 * response types, names and IGMP category. Its converters turn a Set request into the Get response
 * and a Set response into the Get request, both under message ID 0xB9, by calling the messages'
 * own ToGetResponse and ToGetRequest. The field lists reuse the Get response's field descriptors,
 * because the Set request carries the same fields.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class SetIgmpVlanProvisioningDescriptor : MessageDescriptor
    {
        public SetIgmpVlanProvisioningDescriptor()
            : base(
                typeof(SetIgmpVlanProvisioningRequest),
                typeof(SetIgmpVlanProvisioningResponse),
                0xBA,
                "SetIgmpVlanProvisioning",
                "Set IGMP VLAN Provisioning ",
                "IGMP VLAN provisioning",
                Categories.Igmp) { }
        
        	
		/// <summary>
		/// The converter's target ID 0xB9 is the Get message's ID, while this descriptor itself is
		/// registered under 0xBA. Each access builds a new array and a new converter.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
				{
		            new MessageConverter<SetIgmpVlanProvisioningRequest, GetIgmpVlanProvisioningResponse> 
								("Get IGMP VLAN Provisioning  Response", 
								(ushort)0xB9, 
								ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
				{
                	new MessageConverter<SetIgmpVlanProvisioningResponse, GetIgmpVlanProvisioningRequest> 
								("Get IGMP VLAN Provisioning  Request",
								(ushort)0xB9,
								ToGetRequest)
            	};
            }
        }
        
		/// <summary>
		/// Target of the request converter. It copies the pool size, the alarm values and a clone
		/// of the VLAN list into a new Get response.
		/// </summary>
		private static GetIgmpVlanProvisioningResponse ToGetResponse(SetIgmpVlanProvisioningRequest source)
        {
        	return source.ToGetResponse();
        }
		
		private static GetIgmpVlanProvisioningRequest ToGetRequest(SetIgmpVlanProvisioningResponse source)
        {
        	return source.ToGetRequest();
        }
		

		/// <summary>
		/// This list and GetRequestFields name the same five Get response fields in wire order,
		/// with the count before the entries. This class does not override GetIDFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetIgmpVlanProvisioning_Response_FcfsPoolSizeKbpsFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmSetFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmClearFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetIgmpVlanProvisioning_Response_FcfsPoolSizeKbpsFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmSetFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmClearFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansFieldDescriptor()
			};
		}	
	}
}
