/*
 * Registers the Get Multicast SLA (for Shared VLAN) message with the framework under number 120,
 * pairing its request and response classes and listing its field descriptors. The request is
 * identified by Target alone, while the response lists Target, the seven SLA values and Enabled.
 * The converters map a Get request to a Set response and a Get response to a Set request through
 * the messages' ToSetResponse and ToSetRequest. Enabled has its own descriptor, defined here,
 * which binds only to the response type.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    class GetMulticastSlaForSharedVlanDescriptor : MessageDescriptor
    {
        public GetMulticastSlaForSharedVlanDescriptor()
            : base(
                typeof(GetMulticastSlaForSharedVlanRequest),
                typeof(GetMulticastSlaForSharedVlanResponse),
                120,
                "GetMulticastSlaForSharedVlan", 
                "Get Multicast SLA (for Shared VLAN)", 
                "Manage multicast SLA parameters", 
                Categories.SlaControl) { }

        /// <summary>
        /// Built anew on every read. ToSetResponse copies only Target into the Set response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetMulticastSlaForSharedVlanRequest, SetMulticastSlaForSharedVlanResponse>("Set Multicast SLA (for Shared VLAN) Response", 121, new MessagePartConverter<GetMulticastSlaForSharedVlanRequest, SetMulticastSlaForSharedVlanResponse>(ToSetResponse))
                };
            }
        }
        /// <summary>
        /// A Get response becomes a Set request with Target and the seven SLA values copied.
        /// Enabled is not carried over.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetMulticastSlaForSharedVlanResponse, SetMulticastSlaForSharedVlanRequest>("Set Multicast SLA (for Shared VLAN) Request", 121, new MessagePartConverter<GetMulticastSlaForSharedVlanResponse, SetMulticastSlaForSharedVlanRequest>(ToSetRequest))
                };
            }
        }

        private static SetMulticastSlaForSharedVlanResponse ToSetResponse(GetMulticastSlaForSharedVlanRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetMulticastSlaForSharedVlanRequest ToSetRequest(GetMulticastSlaForSharedVlanResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// The descriptors prefixed SetMulticastSlaForSharedVlan_ are named after properties the
        /// response inherits from SetMulticastSlaForSharedVlanRequestBase. Enabled comes first here
        /// but last in GetResponseFields, so code that relies on position needs the matching list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetMulticastSlaForSharedVlan_Response_EnabledFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_MinBwFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_MaxBwFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_DelayFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_MaxBurstFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_TdmRateFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_TdmGrantLenFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_ReservedFieldDescriptor()
            };
        }
        /// <summary>
        /// Target is the only ID field. SendResult in the request class throws when a successful
        /// reply's Target differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor()
            };
        }
        /// <summary>
        /// Only Target is listed, the same value the Get request's constructor takes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor()
            };
        }
        /// <summary>
        /// Follows the response's wire order: the inherited fields in
        /// SetMulticastSlaForSharedVlanRequestBase.Pack order, then Enabled, which the response
        /// writes last.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_MinBwFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_MaxBwFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_DelayFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_MaxBurstFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_TdmRateFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_TdmGrantLenFieldDescriptor(),
                new SetMulticastSlaForSharedVlan_Request_ReservedFieldDescriptor(),
                new GetMulticastSlaForSharedVlan_Response_EnabledFieldDescriptor()
            };
        }
    }
    
    /// <summary>
    /// Takes a single parent type because Enabled exists only on the response. Get and set go
    /// straight to the property, so setting raises PropertyChanged only when the value actually
    /// changes.
    /// </summary>
    class GetMulticastSlaForSharedVlan_Response_EnabledFieldDescriptor : FieldDescriptor<Boolean, GetMulticastSlaForSharedVlanResponse>
    {
        public GetMulticastSlaForSharedVlan_Response_EnabledFieldDescriptor() : base("Enabled", "Enabled", "SLA enabled state") { }
        public override Boolean GetValue(GetMulticastSlaForSharedVlanResponse parent)
        {
            return parent.Enabled;
        }
        public override void SetValue(GetMulticastSlaForSharedVlanResponse parent, Boolean value)
        {
            parent.Enabled = value;
        }

    }
}
