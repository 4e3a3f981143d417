/*
 * Registers the delete-destination-rules message with the message framework. It ties the request
 * and response types to message number 0x206, which is 518, the same value their MessageID
 * properties return, and gives them display names and a category. It also lists the fields a
 * generic tool can read or edit. Four converters map a request or response onto the matching get
 * and add message types, using conversion methods on those classes. The field lists reuse the
 * get-destination-rules descriptors: the request carries DestID, Flags and Links, while the
 * response carries DestID alone.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class DeleteDestinationRulesDescriptor : MessageDescriptor
	{
		public DeleteDestinationRulesDescriptor()
			: base(typeof(DeleteDestinationRulesRequest), typeof(DeleteDestinationRulesResponse), 0x206, "DeleteDestinationRules", "Delete Destination Rules", "Manage rules per destination",
				Categories.Classification)
		{
		}

		/// <summary>
		/// Each converter pairs a display name and a message number with one of the static methods
		/// below. A new array is built on every read of the property.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				IMessageConverter[] temp = {
				  new MessageConverter<DeleteDestinationRulesRequest, GetDestinationRulesResponse>(
					"Get Destination Rules Response",
					0x204,
					ToGetResponse)
				, new MessageConverter<DeleteDestinationRulesRequest, AddDestinationRulesRequest>(
					"Add Destination Rules Request",
					0x205,
					ToAddRequest)
				};
				return temp;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				IMessageConverter[] temp = {
				  new MessageConverter<DeleteDestinationRulesResponse, GetDestinationRulesRequest>(
					"Get Destination Rules Request",
					0x204,
					ToGetRequest)
				, new MessageConverter<DeleteDestinationRulesResponse, AddDestinationRulesResponse>(
					"Add Destination Rules Response",
					0x205,
					ToAddResponse)
				};
				return temp;
			}
		}

		/// <summary>
		/// These four wrappers forward to instance methods on the request and response classes,
		/// which do the field copying.
		/// </summary>
		private static GetDestinationRulesResponse ToGetResponse(DeleteDestinationRulesRequest source)
		{
			return source.ToGetResponse();
		}
		private static AddDestinationRulesRequest ToAddRequest(DeleteDestinationRulesRequest source)
		{
			return source.ToAddRequest();
		}

		private static GetDestinationRulesRequest ToGetRequest(DeleteDestinationRulesResponse source)
		{
			return source.ToGetRequest();
		}
		private static AddDestinationRulesResponse ToAddResponse(DeleteDestinationRulesResponse source)
		{
			return source.ToAddResponse();
		}

		/// <summary>
		/// Listed in the order DestID, Flags, LinksCount, Links. The request list below is the
		/// same, because the request carries the full rule set.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] temp = { 
			  new GetDestinationRules_IDField_DestIDFieldDescriptor() // DestID 
			, new GetDestinationRules_Response_FlagsFieldDescriptor() // Flags 
			, new GetDestinationRules_Response_LinksCountFieldDescriptor() // LinksCount 
			, new GetDestinationRules_Response_LinksFieldDescriptor() // Links 
			}; return temp; 
		}

		/// <summary>
		/// DestID is the only ID field. After a successful send, the request's SendResult compares
		/// it between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] temp = { 
			  new GetDestinationRules_IDField_DestIDFieldDescriptor() // DestID 
			}; return temp; 
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] temp = { 
			  new GetDestinationRules_IDField_DestIDFieldDescriptor() // DestID 
			, new GetDestinationRules_Response_FlagsFieldDescriptor() // Flags 
			, new GetDestinationRules_Response_LinksCountFieldDescriptor() // LinksCount 
			, new GetDestinationRules_Response_LinksFieldDescriptor() // Links 
			}; return temp; 
		}

		/// <summary>
		/// Only DestID, because the response type carries nothing else.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] temp = { 
			  new GetDestinationRules_IDField_DestIDFieldDescriptor() // DestID 
			}; return temp; 
		}
	}
}
