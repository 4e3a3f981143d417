/*
 * Describes message 502, where the request and the response both carry a destination ID and the
 * response also carries a byte-counted list of DHCP option 82 data. The descriptor names the
 * request and response types. It maps each one to its counterpart in message 503 through two
 * static converter methods. It also publishes field descriptors that read and write properties on
 * the request and response base types. DestID is the only field shared by both sides and is
 * returned as the ID field; DataCount and Data belong only to the response.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetIpv4DhcpOption82DataForDestinationDescriptor : MessageDescriptor
    {
        public GetIpv4DhcpOption82DataForDestinationDescriptor():base(typeof(GetIpv4DhcpOption82DataForDestinationRequest),typeof(GetIpv4DhcpOption82DataForDestinationResponse), 502, "GetIpv4DhcpOption82DataForDestination", "Get IPv4 DHCP Option 82 Data for Destination", "Destination-based DHCP Option 82 data", Categories.Layer3){}
        /// <summary>
        /// A Get request is converted to a Set response, and the work is delegated to the request's
        /// own ToSetResponse method.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters{get{return new IMessageConverter[]{new MessageConverter<GetIpv4DhcpOption82DataForDestinationRequest,SetIpv4DhcpOption82DataForDestinationResponse>("Set IPv4 DHCP Option 82 Data for Destination Response", 503, new MessagePartConverter<GetIpv4DhcpOption82DataForDestinationRequest,SetIpv4DhcpOption82DataForDestinationResponse>(ToSetResponse))};}}
        /// <summary>
        /// In the other direction, a Get response becomes a Set request through ToSetRequest, so a
        /// fetched response can be turned into a request for message 503.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters{get{return new IMessageConverter[]{new MessageConverter<GetIpv4DhcpOption82DataForDestinationResponse,SetIpv4DhcpOption82DataForDestinationRequest>("Set IPv4 DHCP Option 82 Data for Destination Request", 503, new MessagePartConverter<GetIpv4DhcpOption82DataForDestinationResponse,SetIpv4DhcpOption82DataForDestinationRequest>(ToSetRequest))};}}
        static SetIpv4DhcpOption82DataForDestinationResponse ToSetResponse(GetIpv4DhcpOption82DataForDestinationRequest source){return source.ToSetResponse();}
        static SetIpv4DhcpOption82DataForDestinationRequest ToSetRequest(GetIpv4DhcpOption82DataForDestinationResponse source){return source.ToSetRequest();}
        /// <summary>
        /// DestID is listed first, then DataCount ahead of the Data list it counts.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[]{new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor(),new GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor(),new GetIpv4DhcpOption82DataForDestination_Response_DataFieldDescriptor()}; }
        public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[]{new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor()}; }
        /// <summary>
        /// The request carries only DestID, which is the same descriptor that GetIDFields returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[]{new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor()}; }
        /// <summary>
        /// The response repeats DestID and then adds the count and the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[]{new GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor(),new GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor(),new GetIpv4DhcpOption82DataForDestination_Response_DataFieldDescriptor()}; }
    }
    /// <summary>
    /// One descriptor serves both sides: the two GetValue/SetValue pairs are overloads picked by
    /// the parent's static type, and both reach a DestID property.
    /// </summary>
    internal class GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor : FieldDescriptor<ushort,GetIpv4DhcpOption82DataForDestinationRequestBase,GetIpv4DhcpOption82DataForDestinationResponseBase>
    {
        public GetIpv4DhcpOption82DataForDestination_IDField_DestIDFieldDescriptor():base("DestID", "Dest I D", "Target destination ID"){}
        public override ushort GetValue(GetIpv4DhcpOption82DataForDestinationRequestBase parent){return parent.DestID;}
        public override void SetValue(GetIpv4DhcpOption82DataForDestinationRequestBase parent, ushort value){parent.DestID = value;}
        public override ushort GetValue(GetIpv4DhcpOption82DataForDestinationResponseBase parent){return parent.DestID;}
        public override void SetValue(GetIpv4DhcpOption82DataForDestinationResponseBase parent, ushort value){parent.DestID = value;}
    }
    internal class GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor : FieldDescriptor<byte,GetIpv4DhcpOption82DataForDestinationResponseBase>
    {
        public GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor():base("DataCount", "Data Count", "Number of elements in Data"){}
        /// <summary>
        /// DataCount is derived from Data, so this descriptor reports it as not settable and offers
        /// no SetValue; the count changes only when Data changes.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(GetIpv4DhcpOption82DataForDestinationResponseBase parent){return parent.DataCount;}
    }
    internal class GetIpv4DhcpOption82DataForDestination_Response_DataFieldDescriptor : FieldDescriptor<BoundedList<byte>,GetIpv4DhcpOption82DataForDestinationResponseBase>
    {
        public GetIpv4DhcpOption82DataForDestination_Response_DataFieldDescriptor():base("Data", "Data", "Arbitrary DHCP option 82 data"){}
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.List; } }
        /// <summary>
        /// Builds list info that names the DataCount descriptor, which ties the Data list to the
        /// field holding its length; a new descriptor is created on each call.
        /// </summary>
        public override IListFieldInfo GetListInfo(){return new ListFieldInfo<byte>(null, null, new GetIpv4DhcpOption82DataForDestination_Response_DataCountFieldDescriptor(), null);}
        public override BoundedList<byte> GetValue(GetIpv4DhcpOption82DataForDestinationResponseBase parent){return parent.Data;}
        public override void SetValue(GetIpv4DhcpOption82DataForDestinationResponseBase parent, BoundedList<byte> value){parent.Data = value;}
    }
}
