/*
 * Describes the GetIpv4DynamicBindings message pair for runtime inspection. The constructor gives
 * the base class the request and response types, message ID 504 (matching the MessageID both
 * classes return), the names, the description and the category. Unlike the discovery-parameters
 * descriptor, it offers no Get-to-Set conversions, so both converter lists are empty. DestID is
 * the only ID field and the only request field, while the response carries DestID, BindingsCount
 * and Bindings.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A class to allow runtime inspection and use of the GetIpv4DynamicBindings Messages
    /// </summary>
    internal class GetIpv4DynamicBindingsDescriptor : MessageDescriptor
    {
        public GetIpv4DynamicBindingsDescriptor()
            :base(typeof(GetIpv4DynamicBindingsRequest), typeof(GetIpv4DynamicBindingsResponse), 504, "GetIpv4DynamicBindings", "Get IPv4 Dynamic Bindings", "Get all dynamically learned IPv4 DHCP bindings on a destination", Categories.Layer3)
        {
        }


        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Returns an empty array rather than null, so the result can be enumerated without
                // a null check.
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
             new GetIpv4DynamicBindings_IDField_DestIDFieldDescriptor(),  
             new GetIpv4DynamicBindings_Response_BindingsCountFieldDescriptor(),  
             new GetIpv4DynamicBindings_Response_BindingsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
             new GetIpv4DynamicBindings_IDField_DestIDFieldDescriptor()
            };
        }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
             new GetIpv4DynamicBindings_IDField_DestIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Returns the same three descriptors as GetAllFields, because every field in this pair
        /// appears in the response. Each call returns new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
             new GetIpv4DynamicBindings_IDField_DestIDFieldDescriptor(),  
             new GetIpv4DynamicBindings_Response_BindingsCountFieldDescriptor(),  
             new GetIpv4DynamicBindings_Response_BindingsFieldDescriptor()
            };
        }
    }
}
