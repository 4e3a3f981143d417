using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Get OLT IP Multicast Global Provisioning
  /// </summary>
  internal class GetOltIPMulticastGlobalProvisioningDescriptor : MessageDescriptor
  {
    /// <summary>
    /// The ID here must agree with the 0x014e returned by the request and response classes.
    /// </summary>
    public GetOltIPMulticastGlobalProvisioningDescriptor()
      : base(typeof(GetOltIPMulticastGlobalProvisioningRequest), typeof(GetOltIPMulticastGlobalProvisioningResponse),
        0x014E, "GetOltIPMulticastGlobalProvisioning", "Get OLT IP Multicast Global Provisioning", "Manage OLT global IGMP provisioning",
        Categories.Igmp)
    {
    }

    #region IMessage Members
    /// <summary>
    /// A get request converts to the matching set response, ID 0x014F.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[]{
          new MessageConverter<GetOltIPMulticastGlobalProvisioningRequest, SetOltIPMulticastGlobalProvisioningResponse>("Set OLT IP Multicast Global Provisioning Response", 0x014F, ToSetResponse)
        };
      }
    }

    /// <summary>
    /// A get response converts to a set request, so values read from the device can be written
    /// back.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]{
          new MessageConverter<GetOltIPMulticastGlobalProvisioningResponse, SetOltIPMulticastGlobalProvisioningRequest>("Set OLT IP Multicast Global Provisioning Request", 0x014F, ToSetRequest)
        };
      }
    }

    /// <summary>
    /// These wrappers give the converters a static method to call; the mapping itself is kept in
    /// the message classes.
    /// </summary>
    private static SetOltIPMulticastGlobalProvisioningResponse ToSetResponse(GetOltIPMulticastGlobalProvisioningRequest source)
    {
      return source.ToSetResponse();
    }

    private static SetOltIPMulticastGlobalProvisioningRequest ToSetRequest(GetOltIPMulticastGlobalProvisioningResponse source)
    {
      return source.ToSetRequest();
    }

    /// <summary>
    /// The request has no fields, so the list of all fields is the same as the response fields.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]{
        new GetOltIPMulticastGlobalProvisioning_Response_MaxGroupsFieldDescriptor(),
        new GetOltIPMulticastGlobalProvisioning_Response_GlobalBwPoolFieldDescriptor(),
        new GetOltIPMulticastGlobalProvisioning_Response_OptionsFieldDescriptor()
      };
    }

    /// <summary>
    /// New descriptor instances are created on every call, and the order here is the display order.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]{
        new GetOltIPMulticastGlobalProvisioning_Response_MaxGroupsFieldDescriptor(),
        new GetOltIPMulticastGlobalProvisioning_Response_GlobalBwPoolFieldDescriptor(),
        new GetOltIPMulticastGlobalProvisioning_Response_OptionsFieldDescriptor()
      };
    }

    #endregion
  }

  /// <summary>
  /// Field descriptor for Max Groups
  /// </summary>
  internal class GetOltIPMulticastGlobalProvisioning_Response_MaxGroupsFieldDescriptor : FieldDescriptor<System.UInt16, GetOltIPMulticastGlobalProvisioningResponseBase>
  {
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltIPMulticastGlobalProvisioning_Response_MaxGroupsFieldDescriptor()
      : base("MaxGroups", "Max Groups", "Maximum number of IGMP groups OLT-wide")
    {
    }

    /// <summary>
    /// Gets a value from a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <returns>Value</returns>
    public override System.UInt16 GetValue(GetOltIPMulticastGlobalProvisioningResponseBase parent)
    {
      // The descriptors target the response base type, so any class that derives from it can use
      // them.
      return parent.MaxGroups;
    }

    /// <summary>
    /// Sets a value for a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <param name="value">Value</param>
    public override void SetValue(GetOltIPMulticastGlobalProvisioningResponseBase parent, System.UInt16 value)
    {
      parent.MaxGroups = value;
    }
  }


  /// <summary>
  /// Field descriptor for Global Bw Pool
  /// </summary>
  internal class GetOltIPMulticastGlobalProvisioning_Response_GlobalBwPoolFieldDescriptor : FieldDescriptor<System.UInt32, GetOltIPMulticastGlobalProvisioningResponseBase>
  {
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltIPMulticastGlobalProvisioning_Response_GlobalBwPoolFieldDescriptor()
      : base("GlobalBwPool", "Global Bw Pool", "Global bandwidth pool size in kbps")
    {
    }

    /// <summary>
    /// Gets a value from a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <returns>Value</returns>
    public override System.UInt32 GetValue(GetOltIPMulticastGlobalProvisioningResponseBase parent)
    {
      return parent.GlobalBwPool;
    }

    /// <summary>
    /// Sets a value for a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <param name="value">Value</param>
    public override void SetValue(GetOltIPMulticastGlobalProvisioningResponseBase parent, System.UInt32 value)
    {
      parent.GlobalBwPool = value;
    }
  }


  /// <summary>
  /// Field descriptor for Options
  /// </summary>
  internal class GetOltIPMulticastGlobalProvisioning_Response_OptionsFieldDescriptor : FieldDescriptor<OltIgmpGlobalOption, GetOltIPMulticastGlobalProvisioningResponseBase>
  {
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltIPMulticastGlobalProvisioning_Response_OptionsFieldDescriptor()
      : base("Options", "Options", "Global IGMP options")
    {
    }

    /// <summary>
    /// Gets a value from a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <returns>Value</returns>
    public override OltIgmpGlobalOption GetValue(GetOltIPMulticastGlobalProvisioningResponseBase parent)
    {
      return parent.Options;
    }

    /// <summary>
    /// Sets a value for a target instance
    /// </summary>
    /// <param name="parent">Target instance</param>
    /// <param name="value">Value</param>
    public override void SetValue(GetOltIPMulticastGlobalProvisioningResponseBase parent, OltIgmpGlobalOption value)
    {
      parent.Options = value;
    }
  }
}
