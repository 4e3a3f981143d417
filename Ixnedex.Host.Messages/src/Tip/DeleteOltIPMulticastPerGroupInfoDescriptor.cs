/*
 * Registers the delete-OLT-IP-multicast-per-group-info message (number 341, IGMP category) with
 * the framework, in the same pattern as the group-range descriptor. The delete request has the
 * shape of the get-per-group-info response, DomainId with entries. The delete response has the
 * shape of the get-per-group-info request, DomainId only, so the GetOltIPMulticastPerGroupInfo
 * field descriptors describe it. The converters turn the delete request into a get response or an
 * add request, and the delete response into a get request or an add response.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// internal class is not compatible with CLS
	[System.CLSCompliant(false)]
	internal class DeleteOltIPMulticastPerGroupInfoDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The converters below pair this message with the get and add per-group-info messages
		/// under the numbers given with each.
		/// </summary>
		public DeleteOltIPMulticastPerGroupInfoDescriptor() : 
			base(typeof(DeleteOltIPMulticastPerGroupInfoRequest),
			typeof(DeleteOltIPMulticastPerGroupInfoResponse), 341, "DeleteOltIPMulticastPerGroupInfo", "Delete OLT IP Multicast Per Group Info", "Manage OLT IGMP info per-group", Categories.Igmp)
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<DeleteOltIPMulticastPerGroupInfoRequest, GetOltIPMulticastPerGroupInfoResponse>("Get OLT IP Multicast Per Group Info Response", 339, ToGetResponse)
						,
					new MessageConverter<DeleteOltIPMulticastPerGroupInfoRequest, AddOltIPMulticastPerGroupInfoRequest>("Add OLT IP Multicast Per Group Info Request", 340, ToAddRequest)
						};
			}
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<DeleteOltIPMulticastPerGroupInfoResponse, GetOltIPMulticastPerGroupInfoRequest>("Get OLT IP Multicast Per Group Info Request", 339, ToGetRequest)
						,
					new MessageConverter<DeleteOltIPMulticastPerGroupInfoResponse, AddOltIPMulticastPerGroupInfoResponse>("Add OLT IP Multicast Per Group Info Response", 340, ToAddResponse)
						};
			}
		}
		
		/// <summary>
		/// These wrappers pass each conversion to an instance method on the source object,
		/// ToGetResponse and ToAddRequest on the request and ToGetRequest and ToAddResponse on the
		/// response.
		/// </summary>
		private static GetOltIPMulticastPerGroupInfoResponse ToGetResponse(DeleteOltIPMulticastPerGroupInfoRequest source)
		{
			return source.ToGetResponse();
		}
		
		private static AddOltIPMulticastPerGroupInfoRequest ToAddRequest(DeleteOltIPMulticastPerGroupInfoRequest source)
		{
			return source.ToAddRequest();
		}
		
		private static GetOltIPMulticastPerGroupInfoRequest ToGetRequest(DeleteOltIPMulticastPerGroupInfoResponse source)
		{
			return source.ToGetRequest();
		}
		
		private static AddOltIPMulticastPerGroupInfoResponse ToAddResponse(DeleteOltIPMulticastPerGroupInfoResponse source)
		{
			return source.ToAddResponse();
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// GetAllFields and GetRequestFields return the same three descriptors, while the
			// response lists DomainId only.
			return new IFieldDescriptor[] {
				new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
				new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(),
				new GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// DomainId is the sole ID field, and the entries count and entries are data fields
			// that appear only on the request side.
			return new IFieldDescriptor[] {
				new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor(),
				new GetOltIPMulticastPerGroupInfo_Response_EntriesCountFieldDescriptor(),
				new GetOltIPMulticastPerGroupInfo_Response_EntriesFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastPerGroupInfo_IDField_DomainIdFieldDescriptor()};
		}
	}
}
