/*
 * Describes the set-IPv4-DHCP-Option-82-data-for-destination message to the message framework. It
 * binds SetIpv4DhcpOption82DataForDestinationRequest and its response to message ID 503, offers
 * converters into the Get message, and lists the fields. The Set request derives from the Get
 * response base and the Set response from the Get request base, so the field descriptors are taken
 * from the Get message.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Tip
{
    
    
    /// <summary>
    /// Used by reflection to discover information about the set_ipv4_dhcp_option_82_data_for_destination message.
    /// </summary>
    /// <remarks><para>A higher level of abstraction rather than trying to deal with types and properties directly.</para></remarks>
    internal class SetIpv4DhcpOption82DataForDestinationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 503 is the MessageID that both Set classes return through IMessagePart.
        /// </summary>
        public SetIpv4DhcpOption82DataForDestinationDescriptor() : 
                base(typeof(SetIpv4DhcpOption82DataForDestinationRequest), typeof(SetIpv4DhcpOption82DataForDestinationResponse), (UInt16)503, "SetIpv4DhcpOption82DataForDestination", "Set IPv4 DHCP Option 82 Data for Destination", "Destination-based DHCP Option 82 data", Categories.Layer3)
        {
        }
        
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps a Set request onto the Get response tagged 502. The DestID value is carried
                // over, so both messages refer to the same destination.
                return new IMessageConverter[] {
                        new MessageConverter<SetIpv4DhcpOption82DataForDestinationRequest, GetIpv4DhcpOption82DataForDestinationResponse>("Get IPv4 DHCP Option 82 Data for Destination Response", 502, new MessagePartConverter<SetIpv4DhcpOption82DataForDestinationRequest, GetIpv4DhcpOption82DataForDestinationResponse>(ToGetResponse))};
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps a Set response, which holds only DestID, to a Get request for the same
                // destination. For example, a response for DestID 7 yields a Get request with
                // DestID 7.
                return new IMessageConverter[] {
                        new MessageConverter<SetIpv4DhcpOption82DataForDestinationResponse, GetIpv4DhcpOption82DataForDestinationRequest>("Get IPv4 DHCP Option 82 Data for Destination Request", 502, new MessagePartConverter<SetIpv4DhcpOption82DataForDestinationResponse, GetIpv4DhcpOption82DataForDestinationRequest>(ToGetRequest))};
            }
        }
        
        private static GetIpv4DhcpOption82DataForDestinationResponse ToGetResponse(SetIpv4DhcpOption82DataForDestinationRequest source)
        {
            // The request copies DestID and sets the response's Data to Data.Clone() instead of
            // assigning its own Data property directly.
            return source.ToGetResponse();
        }
        
        private static GetIpv4DhcpOption82DataForDestinationRequest ToGetRequest(SetIpv4DhcpOption82DataForDestinationResponse source)
        {
            return source.ToGetRequest();
        }
        
        /// <summary>
        /// Returns fields from the request and the response but does not duplicate ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // DestID is listed once even though it is both the ID field and a request field.
            // DataCount and Data come from the request side.
            return new IFieldDescriptor[] {
                    new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor(),
                    new GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor(),
                    new GetIpv4DhcpOption82DataForDestination_Response_DataFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // All three fields appear here because the Set request inherits DestID, DataCount and
            // Data from the Get response base.
            return new IFieldDescriptor[] {
                    new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor(),
                    new GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor(),
                    new GetIpv4DhcpOption82DataForDestination_Response_DataFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The Set response carries only DestID. This is also the value SendResult compares
            // with the request to detect an ID field mismatch.
            return new IFieldDescriptor[] {
                    new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor()};
        }
    }
}
