/*
 * Defines request/response message 219 for the framework: the OLT IGMP group add command. The
 * descriptor ties that message to converters that rebuild it as message 218 (the Get form) through
 * the request's and response's own conversion methods. Two field descriptors expose the request
 * body: a read-only group count derived from the list, and the group list itself. The list's field
 * info points back at the count descriptor, so the two stay linked. The response contributes no
 * fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Version1
{
	 internal class AddIgmpGroupsDescriptor : MessageDescriptor
	{
		 public AddIgmpGroupsDescriptor()
			: base(typeof(AddIgmpGroupsRequest), typeof(AddIgmpGroupsResponse), 219, "AddIgmpGroups", "Add IGMP Groups", "OLT IGMP groups by group IP add/get", Categories.Igmp)
		{
		}

		 public override IEnumerable<IMessageConverter> RequestConverters
		{
			// ToGetRequest gives the Get request a cloned copy of this request's Groups, so later
			// edits to either list do not affect the other.
			get { return new IMessageConverter[]	{ new MessageConverter<AddIgmpGroupsRequest, GetIgmpGroupsRequest>("Get IGMP Groups Request", 218, ToGetRequest) }; }
		}

		 public override IEnumerable<IMessageConverter> ResponseConverters
		{
			// The response has no fields, so the converted Get response is always a fresh default
			// instance.
			get { return new IMessageConverter[]	{ new MessageConverter<AddIgmpGroupsResponse, GetIgmpGroupsResponse>("Get IGMP Groups Response", 218, ToGetResponse) }; }
		}

		private static GetIgmpGroupsRequest ToGetRequest(AddIgmpGroupsRequest source)
		{
			return source.ToGetRequest();
		}
		private static GetIgmpGroupsResponse ToGetResponse(AddIgmpGroupsResponse source)
		{
			return source.ToGetResponse();
		}
		 public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new AddIgmpGroups_Request_GroupsCountFieldDescriptor(),
				new AddIgmpGroups_Request_GroupsFieldDescriptor()
			};
		}

		 /// <summary>
		 /// Returns the same two fields as GetAllFields because the response side carries nothing.
		 /// </summary>
		 public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new AddIgmpGroups_Request_GroupsCountFieldDescriptor(),
				new AddIgmpGroups_Request_GroupsFieldDescriptor()
			};
		}
	}

	 internal class AddIgmpGroups_Request_GroupsCountFieldDescriptor : FieldDescriptor<ushort, AddIgmpGroupsRequestBase>
	{
		 public AddIgmpGroups_Request_GroupsCountFieldDescriptor()
			: base("GroupsCount", "Groups Count", "Number of elements in Groups")
		{
		}

		 /// <summary>
		 /// The count is never set directly; it is Groups.Count cast to ushort, so adding three
		 /// groups makes it read 3.
		 /// </summary>
		 public override bool CanSetValue
		{
			get { return false; }
		}

		 public override ushort GetValue(AddIgmpGroupsRequestBase parent)
		{
			return parent.GroupsCount;
		}
	}

	internal class AddIgmpGroups_Request_GroupsFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>, AddIgmpGroupsRequestBase>
	{
		public AddIgmpGroups_Request_GroupsFieldDescriptor()
			: base("Groups", "Groups", "The IGMP groups in question")
		{
		}

		 public override IListFieldInfo GetListInfo()
		{
			// The count descriptor is handed in here so the list is linked to the field that
			// reports its length.
			return new ListFieldInfo<IgmpOneGroupAddGet>(null, null, new AddIgmpGroups_Request_GroupsCountFieldDescriptor(), null);
		}

		 public override BoundedList<IgmpOneGroupAddGet> GetValue(AddIgmpGroupsRequestBase parent)
		{
			return parent.Groups;
		}

		 /// <summary>
		 /// This goes through the Groups setter. Null is rejected, and so is a list whose
		 /// MinimumEntries or MaximumEntries differ from the current one. Passing the same instance
		 /// does nothing.
		 /// </summary>
		 public override void SetValue(AddIgmpGroupsRequestBase parent, BoundedList<IgmpOneGroupAddGet> value)
		{
			parent.Groups = value;
		}
	}
}
