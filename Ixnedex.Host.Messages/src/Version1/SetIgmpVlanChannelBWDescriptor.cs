/*
 * Registers the set message for IGMP VLAN channel bandwidths with the framework under message ID
 * 0xBC (188) and the Igmp category, pairing SetIgmpVlanChannelBWRequest with
 * SetIgmpVlanChannelBWResponse. It exposes one converter in each direction to the get message, ID
 * 187, and describes its fields with the get message's field descriptors. Every property and
 * method builds new arrays and descriptor instances on each call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class SetIgmpVlanChannelBWDescriptor : MessageDescriptor
    {
        public SetIgmpVlanChannelBWDescriptor()
            : base(typeof(SetIgmpVlanChannelBWRequest), typeof(SetIgmpVlanChannelBWResponse), 0xBC, "SetIgmpVlanChannelBW", "Set IGMP VLAN Channel BW", "IGMP VLAN Channel Bandwidths", Categories.Igmp) { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The set request converts to a get response by calling the request's own
                // ToGetResponse.
                return new IMessageConverter[] {
                    new MessageConverter<SetIgmpVlanChannelBWRequest, GetIgmpVlanChannelBWResponse>(
                        "Get IGMP VLAN Channel BW Response", 187,
                        new MessagePartConverter<SetIgmpVlanChannelBWRequest, GetIgmpVlanChannelBWResponse>(
                            ToGetResponse)
                    ) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // In the other direction, the set reply becomes the get request through its
                // ToGetRequest.
                return new IMessageConverter[] {
                    new MessageConverter<SetIgmpVlanChannelBWResponse, GetIgmpVlanChannelBWRequest>(
                        "Get IGMP VLAN Channel BW Request", 187,
                        new MessagePartConverter<SetIgmpVlanChannelBWResponse, GetIgmpVlanChannelBWRequest>(
                            ToGetRequest)
                    ) };
            }
        }

        #region Internal Conversion Methods

        private static GetIgmpVlanChannelBWResponse ToGetResponse(SetIgmpVlanChannelBWRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetIgmpVlanChannelBWRequest ToGetRequest(SetIgmpVlanChannelBWResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        /// <summary>
        /// The full field set: the network VID, a reserved field, the VLAN count and the VLAN list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpVlanChannelBW_IDField_NetworkVidFieldDescriptor(),
                new GetIgmpVlanChannelBW_Response_ReservedFieldDescriptor(),
                new GetIgmpVlanChannelBW_Response_VlansCountFieldDescriptor(),
                new GetIgmpVlanChannelBW_Response_VlansFieldDescriptor() };
        }

        /// <summary>
        /// The network VID alone identifies which entry a request and its reply refer to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpVlanChannelBW_IDField_NetworkVidFieldDescriptor() };
        }

        /// <summary>
        /// The request carries all four fields, the same set as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpVlanChannelBW_IDField_NetworkVidFieldDescriptor(),
                new GetIgmpVlanChannelBW_Response_ReservedFieldDescriptor(),
                new GetIgmpVlanChannelBW_Response_VlansCountFieldDescriptor(),
                new GetIgmpVlanChannelBW_Response_VlansFieldDescriptor() };
        }

        /// <summary>
        /// The reply holds only the network VID, matching the ID field list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpVlanChannelBW_IDField_NetworkVidFieldDescriptor() };
        }
    }
}
