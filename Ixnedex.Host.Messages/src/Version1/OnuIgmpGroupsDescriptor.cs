/*
 * Registers message 148, which reads the IGMP groups of one ONU, under the Igmp category. Its
 * converters link it to the add (149) and delete (150) group messages in both directions, each by
 * calling the matching To... method on the source message. Onu is the only ID field and appears on
 * both sides; GroupsCount and Groups come only in the response. GroupsCount is read-only and is
 * tied to the Groups list as its element count.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
  // Descriptor
  internal class GetOnuIgmpGroupsDescriptor : MessageDescriptor
  {
    /// <summary>
    /// ID 148 here must match the ID of the request and response types named before it.
    /// </summary>
    public GetOnuIgmpGroupsDescriptor()
      : base(typeof(GetOnuIgmpGroupsRequest),
             typeof(GetOnuIgmpGroupsResponse),
             148,
             "GetOnuIgmpGroups",
             "Get ONU IGMP Groups",
             "Manage ONU IGMP groups",
             Categories.Igmp)
    {}

    public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Two converters from the read request, one per target message, each with that message's
        // own ID (149 add, 150 delete) and delegating to the request's ToAddResponse or
        // ToDeleteResponse.
        return new IMessageConverter[] {
          new MessageConverter<GetOnuIgmpGroupsRequest, AddOnuIgmpGroupResponse>(
            "Add ONU IGMP Group Response", 149,
              new MessagePartConverter<GetOnuIgmpGroupsRequest, AddOnuIgmpGroupResponse>(ToAddResponse)),
          new MessageConverter<GetOnuIgmpGroupsRequest, DeleteOnuIgmpGroupResponse>(
            "Delete ONU IGMP Group Response", 150,
              new MessagePartConverter<GetOnuIgmpGroupsRequest, DeleteOnuIgmpGroupResponse>(ToDeleteResponse)),
        };
      }
    }

    public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
    {
      get  
      {
        // Mirror of RequestConverters for the response side: a read response becomes an add or
        // delete request through the response's ToAddRequest or ToDeleteRequest.
        return new IMessageConverter[] {
          new MessageConverter<GetOnuIgmpGroupsResponse, AddOnuIgmpGroupRequest>(
            "Add ONU IGMP Group Request", 149,
              new MessagePartConverter<GetOnuIgmpGroupsResponse, AddOnuIgmpGroupRequest>(ToAddRequest)),
          new MessageConverter<GetOnuIgmpGroupsResponse, DeleteOnuIgmpGroupRequest>(
            "Delete ONU IGMP Group Request", 150,
              new MessagePartConverter<GetOnuIgmpGroupsResponse, DeleteOnuIgmpGroupRequest>(ToDeleteRequest)),
        };
      }
    }

    /// <summary>
    /// These static adapters exist only so method groups of the right shape can be handed to the
    /// MessagePartConverter constructors.
    /// </summary>
    private static AddOnuIgmpGroupResponse ToAddResponse(GetOnuIgmpGroupsRequest source) {
      return source.ToAddResponse();
    }

    private static DeleteOnuIgmpGroupResponse ToDeleteResponse(GetOnuIgmpGroupsRequest source) {
      return source.ToDeleteResponse();
    }

    private static AddOnuIgmpGroupRequest ToAddRequest(GetOnuIgmpGroupsResponse source) {
      return source.ToAddRequest();
    }

    private static DeleteOnuIgmpGroupRequest ToDeleteRequest(GetOnuIgmpGroupsResponse source) {
      return source.ToDeleteRequest();
    }

    /// <summary>
    /// Same set and order as GetResponseFields: Onu, then the count, then the list it counts.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
        new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(), 
        new GetOnuIgmpGroups_Response_GroupsFieldDescriptor(), 
      };
    }

    /// <summary>
    /// Onu alone identifies which ONU a request and its response concern.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
      };
    }

    /// <summary>
    /// The request carries only the target ONU; the group data appears only in the response.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
      };
    }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
        new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
        new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(), 
        new GetOnuIgmpGroups_Response_GroupsFieldDescriptor(), 
      };
    }
  }

  // Field Descriptors

  internal class GetOnuIgmpGroups_IDField_OnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetOnuIgmpGroupsRequestBase, GetOnuIgmpGroupsResponseBase>
  {
    /// <summary>
    /// Serves both message sides, one GetValue/SetValue pair per parent base type.
    /// </summary>
    public GetOnuIgmpGroups_IDField_OnuFieldDescriptor()
      : base("Onu", "ONU", "Target ONU")
    { }

    public override Utilities.MacAddress GetValue(GetOnuIgmpGroupsRequestBase parent)
    {
      return parent.Onu;
    }

    public override void SetValue(GetOnuIgmpGroupsRequestBase parent, Utilities.MacAddress value)
    {
      parent.Onu = value;
    }

    public override Utilities.MacAddress GetValue(GetOnuIgmpGroupsResponseBase parent)
    {
      return parent.Onu;
    }

    public override void SetValue(GetOnuIgmpGroupsResponseBase parent, Utilities.MacAddress value)
    {
      parent.Onu = value;
    }
  }

  internal class GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor : FieldDescriptor<Byte, GetOnuIgmpGroupsResponseBase>
  {
    public GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor()
      : base("GroupsCount", "Groups Count", "Number of elements in Groups")
    { }

    /// <summary>
    /// Reports the count as not writable, which is why this descriptor has no SetValue override.
    /// </summary>
    public override bool CanSetValue { get { return false; } }

    public override Byte GetValue(GetOnuIgmpGroupsResponseBase parent)
    {
      return parent.GroupsCount;
    }
  };

  internal class GetOnuIgmpGroups_Response_GroupsFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup>, GetOnuIgmpGroupsResponseBase>
  {
    public GetOnuIgmpGroups_Response_GroupsFieldDescriptor()
      : base("Groups", "Groups", "IGMP group information")
    { }

    /// <summary>
    /// Links the list field to the GroupsCount descriptor so the framework can find its element
    /// count; the other three arguments are left null.
    /// </summary>
    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup>(null, null, new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(), null);
    }

    public override BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup> GetValue(GetOnuIgmpGroupsResponseBase parent)
    {
      return parent.Groups;
    }

    public override void SetValue(GetOnuIgmpGroupsResponseBase parent, BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup> value)
    {
      parent.Groups = value;
    }
  }
}
