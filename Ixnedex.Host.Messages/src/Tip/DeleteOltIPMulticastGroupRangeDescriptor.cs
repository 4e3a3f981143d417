/*
 * Registers the delete-OLT-IP-multicast-group-range message (number 458, IGMP category) with the
 * framework. Its request has the shape of a get-range response, DomainId plus entries. Its
 * response has the shape of a get-range request, DomainId only, so the field descriptors are taken
 * from the GetOltIPMulticastGroupRange message. The converters map the delete request to a
 * get-range response or an add-range request. They map the delete response to a get-range request
 * or an add-range response. Each conversion calls the matching To method on the source object.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// internal class is not compatible with CLS
	[System.CLSCompliant(false)]
	internal class DeleteOltIPMulticastGroupRangeDescriptor : MessageDescriptor
	{
		public DeleteOltIPMulticastGroupRangeDescriptor() : 
			base(typeof(DeleteOltIPMulticastGroupRangeRequest),
			typeof(DeleteOltIPMulticastGroupRangeResponse), 458, "DeleteOltIPMulticastGroupRange", "Delete OLT IP Multicast Group Range", "Manage OLT IGMP info per-group range", Categories.Igmp)
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read of this property builds a new array, with the get-range conversion
				// first and the add-range one second.
				return new IMessageConverter[] {
					new MessageConverter<DeleteOltIPMulticastGroupRangeRequest, GetOltIPMulticastGroupRangeResponse>("Get OLT IP Multicast Group Range Response", 456, ToGetResponse)
						,
					new MessageConverter<DeleteOltIPMulticastGroupRangeRequest, AddOltIPMulticastGroupRangeRequest>("Add OLT IP Multicast Group Range Request", 457, ToAddRequest)
						};
			}
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<DeleteOltIPMulticastGroupRangeResponse, GetOltIPMulticastGroupRangeRequest>("Get OLT IP Multicast Group Range Request", 456, ToGetRequest)
						,
					new MessageConverter<DeleteOltIPMulticastGroupRangeResponse, AddOltIPMulticastGroupRangeResponse>("Add OLT IP Multicast Group Range Response", 457, ToAddResponse)
						};
			}
		}
		
		/// <summary>
		/// These static wrappers only adapt the instance To methods to the method form that the
		/// MessageConverter constructor takes.
		/// </summary>
		private static GetOltIPMulticastGroupRangeResponse ToGetResponse(DeleteOltIPMulticastGroupRangeRequest source)
		{
			return source.ToGetResponse();
		}
		
		private static AddOltIPMulticastGroupRangeRequest ToAddRequest(DeleteOltIPMulticastGroupRangeRequest source)
		{
			return source.ToAddRequest();
		}
		
		private static GetOltIPMulticastGroupRangeRequest ToGetRequest(DeleteOltIPMulticastGroupRangeResponse source)
		{
			return source.ToGetRequest();
		}
		
		private static AddOltIPMulticastGroupRangeResponse ToAddResponse(DeleteOltIPMulticastGroupRangeResponse source)
		{
			return source.ToAddResponse();
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor(),
				new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(),
				new GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// DomainId is the only ID field, and it is the value SendResult compares between
			// request and response.
			return new IFieldDescriptor[] {
				new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor(),
				new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(),
				new GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor()};
		}
		
		/// <summary>
		/// The response is described by DomainId alone, which matches the response class holding no
		/// entries.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor()};
		}
	}
}
