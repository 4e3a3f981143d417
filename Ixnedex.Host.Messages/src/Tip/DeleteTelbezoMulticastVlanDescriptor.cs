using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor class for the Delete Telbezo Multicast Vlan message /// 
    /// </summary>
    internal class DeleteTelbezoMulticastVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor that initializes the basic fields of the message
        /// descriptor, including the message IDs and request/response classes.
        /// </summary>
        public DeleteTelbezoMulticastVlanDescriptor()
            : base(typeof(DeleteTelbezoMulticastVlanRequest), typeof(DeleteTelbezoMulticastVlanResponse),
                0x0116, "DeleteTelbezoMulticastVlan", "TELBEZO Delete Multicast VLAN",
                "Manage multicast VLANs on an ONU port", Categories.Telbezo)
        {
        }

        /// <summary>
        /// List of dynamic converters for the request class
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter lets this Delete request be turned into a related multicast VLAN
                // message under the given message ID: 0x0114 for Get and 0x0115 for Add.
                return new IMessageConverter[] {
                    new MessageConverter<DeleteTelbezoMulticastVlanRequest, GetTelbezoMulticastVlanResponse>("TELBEZO Get Multicast VLAN Response", 
		                0x0114, ToGetResponse), 
                    new MessageConverter<DeleteTelbezoMulticastVlanRequest, AddTelbezoMulticastVlanRequest>("TELBEZO Add Multicast VLAN Request", 
		                0x0115, ToAddRequest), 
                    
                };
            }
        }

        /// <summary>
        /// List of dynamic converters for the response class
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors the request converters, so the Delete response maps onto the Get request
                // under 0x0114 and onto the Add response under 0x0115.
                return new IMessageConverter[] {
                    new MessageConverter<DeleteTelbezoMulticastVlanResponse, GetTelbezoMulticastVlanRequest>("TELBEZO Get Multicast VLAN Request", 
		                0x0114, ToGetRequest), 
                    new MessageConverter<DeleteTelbezoMulticastVlanResponse, AddTelbezoMulticastVlanResponse>("TELBEZO Add Multicast VLAN Response", 
		                0x0115, ToAddResponse), 
                    
                };
            }
        }

		/// <summary>
		/// The static wrappers match the delegate shape MessageConverter expects and hand the work
		/// to the message's own conversion methods.
		/// </summary>
		static GetTelbezoMulticastVlanResponse ToGetResponse(DeleteTelbezoMulticastVlanRequest source)
        {
            return source.ToGetResponse();
        }
		static AddTelbezoMulticastVlanRequest ToAddRequest(DeleteTelbezoMulticastVlanRequest source)
        {
            return source.ToAddRequest();
        }
		static GetTelbezoMulticastVlanRequest ToGetRequest(DeleteTelbezoMulticastVlanResponse source)
        {
            return source.ToGetRequest();
        }
		static AddTelbezoMulticastVlanResponse ToAddResponse(DeleteTelbezoMulticastVlanResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Returns all request, response, and ID fields of the class
        /// </summary>
        /// <returns>the full list of descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Delete reuses the Get message's field descriptors, so the target port and VLAN tags
            // are shown the same way for both messages.
            return new IFieldDescriptor[] {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor(), 
                new GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor(), 
            };
        }
        
        /// <summary>
        /// Returns the request ID field descriptors
        /// </summary>
        /// <returns>the list of descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor() 
            };
        }

        /// <summary>
        /// Returns the request field descriptors
        /// </summary>
        /// <returns>the list of descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor(), 
                new GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor(), 
            };
        }
        
        /// <summary>
        /// Returns the response field descriptors
        /// </summary>
        /// <returns>the list of descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only the target port is listed as a response field; the VLAN tags appear only among
            // the request fields.
            return new IFieldDescriptor[] {
                new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor() 
            };
        }
    }
}
