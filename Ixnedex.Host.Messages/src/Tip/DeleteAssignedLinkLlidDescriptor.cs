/*
 * Describes the delete-assigned-link-LLID message, number 649 in the OltManagement category, and
 * lets it be turned into related get and add messages. The base constructor pairs the request and
 * response types with that number, the names and an empty description. RequestConverters and
 * ResponseConverters each build two converters on every read. Each converter delegates to a
 * conversion method defined on the source message. The field lists reuse the
 * get-assigned-link-LLID field descriptors instead of defining delete-specific ones.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System.Collections.Generic;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;

	using Ixnedex.Host.Messages.Tip;
	using Ixnedex.Host.Messages.Tip.Structures;

	using Utilities;

	internal class DeleteAssignedLinkLlidDescriptor : MessageDescriptor
	{
		public DeleteAssignedLinkLlidDescriptor() : base(typeof(DeleteAssignedLinkLlidRequest), typeof(DeleteAssignedLinkLlidResponse), 649, "DeleteAssignedLinkLlid", "Delete Assigned Link LLID", "", Ixnedex.Host.Messages.Tip.Categories.OltManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A delete request can be viewed as a get response or as an add request; each
				// converter carries the target's display name and number along with the method
				// that builds it.
				return new IMessageConverter[]
				       {
				       	new MessageConverter<DeleteAssignedLinkLlidRequest, GetAssignedLinkLlidResponse>(
				       		"Get Assigned Link LLID Response", 647,
				       		ToGetResponse),
				       	new MessageConverter<DeleteAssignedLinkLlidRequest, AddAssignedLinkLlidRequest>(
				       		"Add Assigned Link LLID Request", 648, ToAddRequest),
				       };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The response side mirrors the request side: a delete response maps to a get
				// request and to an add response.
				return new IMessageConverter[]
				       {
				       	new MessageConverter<DeleteAssignedLinkLlidResponse, GetAssignedLinkLlidRequest>(
				       		"Get Assigned Link LLID Request", 647,
				       		ToGetRequest),
				       	new MessageConverter<DeleteAssignedLinkLlidResponse, AddAssignedLinkLlidResponse>(
				       		"Add Assigned Link LLID Response", 648,
				       		ToAddResponse),
				       };
			}
		}

		private static GetAssignedLinkLlidResponse ToGetResponse(DeleteAssignedLinkLlidRequest source)
		{
			return source.ToGetResponse();
		}

		private static AddAssignedLinkLlidRequest ToAddRequest(DeleteAssignedLinkLlidRequest source)
		{
			return source.ToAddRequest();
		}

		private static GetAssignedLinkLlidRequest ToGetRequest(DeleteAssignedLinkLlidResponse source)
		{
			return source.ToGetRequest();
		}

		private static AddAssignedLinkLlidResponse ToAddResponse(DeleteAssignedLinkLlidResponse source)
		{
			return source.ToAddResponse();
		}


		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
		    // Every call creates a fresh list and fresh descriptor instances; the port ID field
		    // and the link LLID list both appear here and in GetRequestFields.
		    var descriptors = new List<IFieldDescriptor>();
			descriptors.Add(new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor());
			descriptors.Add(new GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor());
			return descriptors;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
		    var descriptors = new List<IFieldDescriptor>();
            descriptors.Add(new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor());
            return descriptors;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
		    var descriptors = new List<IFieldDescriptor>();
            descriptors.Add(new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor());
            descriptors.Add(new GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor());
            return descriptors;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
		    // Responses expose only the port ID field, the same single field that GetIDFields
		    // returns.
		    var descriptors = new List<IFieldDescriptor>();
            descriptors.Add(new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor());
            return descriptors;
		}
	}

}
