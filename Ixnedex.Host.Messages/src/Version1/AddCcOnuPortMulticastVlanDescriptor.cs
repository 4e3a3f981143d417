/*
 * Registers the AddCcOnuPortMulticastVlan request and response pair with the message framework and
 * lists how they convert to the related Get and Delete messages. It also names which field
 * descriptors form the message's fields, its identifier and its request and response parts. Each
 * property and method builds a new array on every access.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Message Descriptor for 'AddCcOnuPortMulticastVlan'.
	/// </summary>
	internal class AddCcOnuPortMulticastVlanDescriptor : MessageDescriptor
	{/// <summary>Basic constructor.</summary>
		/// <summary>
		/// Links the request and response types to 277 and to the message's code name, display
		/// name, description and category.
		/// </summary>
		public AddCcOnuPortMulticastVlanDescriptor() : base(typeof(AddCcOnuPortMulticastVlanRequest), typeof(AddCcOnuPortMulticastVlanResponse), 277, "AddCcOnuPortMulticastVlan", "Add Cc ONU Port Multicast Vlan", "Manage multicast VLANs on an ONU port", Categories.Telbezo){}

        /// <summary>Gets a traversable collection of all converters available on this <see cref="MessageDescriptor"/>'s request structure.</summary>
        /// <returns>IEnumerable&lt;IMessageConverter&gt;.</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Request side: converts to the Get response, paired with 276, or to the Delete
                // request, paired with 278.
                return new IMessageConverter[]
				{
					new MessageConverter<AddCcOnuPortMulticastVlanRequest, GetCcOnuPortMulticastVlanResponse>("Get Cc ONU Port Multicast Vlan Response", 276, ToGetResponse),
					new MessageConverter<AddCcOnuPortMulticastVlanRequest, DeleteCcOnuPortMulticastVlanRequest>("Delete Cc ONU Port Multicast Vlan Request", 278, ToDeleteRequest)
				};
            }
        }

        /// <summary>Gets a traversable collection of all converters available on this <see cref="MessageDescriptor"/>'s response structure.</summary>
        /// <returns>IEnumerable&lt;IMessageConverter&gt;.</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
			{
				// Response side: converts to the Get request with 276 or to the Delete response
				// with 278, mirroring the request-side pairs.
				return new IMessageConverter[]
				{
					new MessageConverter<AddCcOnuPortMulticastVlanResponse, GetCcOnuPortMulticastVlanRequest>("Get Cc ONU Port Multicast Vlan Request", 276, ToGetRequest),
					new MessageConverter<AddCcOnuPortMulticastVlanResponse, DeleteCcOnuPortMulticastVlanResponse>("Delete Cc ONU Port Multicast Vlan Response", 278, ToDeleteResponse)
				};
            }
        }

        /// <summary>
        /// Each static adapter in this group only forwards to the conversion method on the source
        /// message. The converter takes it as a method group.
        /// </summary>
        private static GetCcOnuPortMulticastVlanResponse ToGetResponse(AddCcOnuPortMulticastVlanRequest source)
		{
			return source.ToGetResponse();
		}

		private static DeleteCcOnuPortMulticastVlanRequest ToDeleteRequest(AddCcOnuPortMulticastVlanRequest source)
		{
			return source.ToDeleteRequest();
		}
		private static GetCcOnuPortMulticastVlanRequest ToGetRequest(AddCcOnuPortMulticastVlanResponse source)
		{
			return source.ToGetRequest();
		}

		private static DeleteCcOnuPortMulticastVlanResponse ToDeleteResponse(AddCcOnuPortMulticastVlanResponse source)
		{
			return source.ToDeleteResponse();
		}

		/// <summary>Gets a traversable collection of all <see cref="IFieldDescriptor">message fields</see>.</summary>
        /// <returns>IEnumerable&lt;IFieldDescriptor&gt;</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The field descriptors are those of the GetCcOnuPortMulticastVlan message: the target
            // port and the VLAN tags.
            return new IFieldDescriptor[]
			{
				new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor(),
				new GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor()
			};
        }

        /// <summary>Gets a traversable collection of all <see cref="FieldPurpose.IDPart">identifier fields</see>.</summary>
        /// <returns>IEnumerable&lt;IFieldDescriptor&gt;</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The target port alone forms the identifier.
            return new IFieldDescriptor[]
			{
				new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor()
			};
        }

        /// <summary>Gets a traversable collection of all <see cref="FieldPurpose.RequestSpecific">request-specific fields</see>.</summary>
        /// <returns>IEnumerable&lt;IFieldDescriptor&gt;</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Same two fields as the full list above.
            return new IFieldDescriptor[]
			{
				new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor(),
				new GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor()
			};
        }

        /// <summary>Gets a traversable collection of all <see cref="FieldPurpose.ResponseSpecific">response-specific fields</see>.</summary>
        /// <returns>IEnumerable&lt;IFieldDescriptor&gt;</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only the target port is listed for the response side.
            return new IFieldDescriptor[]
			{
				new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor()
			};
        }
	}
}
