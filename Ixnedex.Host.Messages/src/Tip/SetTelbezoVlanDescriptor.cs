/*
 * Describes message 273, which sets VLAN configuration on an ONU port, and ties it to the Get VLAN
 * message through a pair of converters labelled with the number 272. The request, which holds
 * TargetPort and Config, converts to a Get response. The response, which holds only TargetPort,
 * converts to a Get request for the same port. The field lists reuse the GetTelbezoVlan
 * descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezoVlanDescriptor : MessageDescriptor
    {
        public SetTelbezoVlanDescriptor()
            : base(
                typeof(SetTelbezoVlanRequest), 
                typeof(SetTelbezoVlanResponse), 
                273, 
                "SetTelbezoVlan", 
                "TELBEZO Set VLAN", 
                "Manage ONU port VLAN configuration", 
                Categories.Telbezo)
        {
            
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezoVlanRequest, GetTelbezoVlanResponse>(
                        "TELBEZO Get VLAN Response",
                        272,
                        ToGetResponse
                    )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezoVlanResponse, GetTelbezoVlanRequest>(
                        "TELBEZO Get VLAN Request",
                        272,
                        ToGetRequest
                    )
                };
            }
        }


        /// <summary>
        /// Delegates to SetTelbezoVlanRequest.ToGetResponse, so any change to the request's fields
        /// has to be reflected in that method too.
        /// </summary>
        private static GetTelbezoVlanResponse ToGetResponse(SetTelbezoVlanRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Clones the response's TargetPort into a new GetTelbezoVlanRequest and copies nothing
        /// else.
        /// </summary>
        private static GetTelbezoVlanRequest ToGetRequest(SetTelbezoVlanResponse source)
        {
            return source.ToGetRequest();
        }

/// <summary>
/// Config appears only in the full and request lists, while the ID and response lists hold just
/// TargetPort. Each call creates new descriptor instances.
/// </summary>
public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new GetTelbezoVlan_IDField_TargetPortFieldDescriptor(), new GetTelbezoVlan_Response_ConfigFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new GetTelbezoVlan_IDField_TargetPortFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new GetTelbezoVlan_IDField_TargetPortFieldDescriptor(), new GetTelbezoVlan_Response_ConfigFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new GetTelbezoVlan_IDField_TargetPortFieldDescriptor() };}
    }
}
