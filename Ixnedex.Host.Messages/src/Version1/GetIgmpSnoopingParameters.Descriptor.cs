/*
 * Describes the IGMP snooping parameters query to the message framework, so that it can build,
 * inspect and convert these messages without knowing their concrete types. The descriptor ties the
 * request and response types to message ID 0x89, gives their names and category, and lists which
 * field descriptors make up the request, the response and the identifying key. Each field
 * descriptor class reads or writes one property on the request or response base type through
 * GetValue and SetValue. PortCfgCount is read-only and supplies the element count for the PortCfg
 * list, while FwdMode and SnoopMode are optional and expose presence flags through GetHasValue and
 * SetHasValue. The converters let a get request become a set response, and a get response become a
 * set request, both under 0x8A.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Descriptor for the 'GetIgmpSnoopingParameters' message
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParametersDescriptor : MessageDescriptor
  {
    #region Constructors
    /// <summary>
    /// The base constructor receives the request type, the response type, the message ID 0x89, the
    /// internal name, the display name, the description and the category, in that order.
    /// </summary>
    public GetIgmpSnoopingParametersDescriptor()
      : base(typeof(GetIgmpSnoopingParametersRequest), typeof(GetIgmpSnoopingParametersResponse), 0x89, "GetIgmpSnoopingParameters", "Get IGMP Snooping Parameters", "ONU IGMP Snooping configuration", Ixnedex.Host.MessageFramework.Categories.Igmp)
    {
    }
    #endregion


    #region Converters
    /// <summary>
    /// A get request converts to a set response (0x8A) by delegating to ToSetResponse. A new array
    /// and converter are built on every read of this property, so callers should not rely on
    /// getting the same instances back.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { new MessageConverter<GetIgmpSnoopingParametersRequest, SetIgmpSnoopingParametersResponse>("Set IGMP Snooping Parameters Response", 0x8A, new MessagePartConverter<GetIgmpSnoopingParametersRequest, SetIgmpSnoopingParametersResponse>(ToSetResponse)) }; } }
    /// <summary>
    /// This is the reverse direction: a get response converts to a set request (0x8A). Parameters
    /// read from an ONU can then be sent back as a write.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { new MessageConverter<GetIgmpSnoopingParametersResponse, SetIgmpSnoopingParametersRequest>("Set IGMP Snooping Parameters Request", 0x8A, new MessagePartConverter<GetIgmpSnoopingParametersResponse, SetIgmpSnoopingParametersRequest>(ToSetRequest)) }; } }
    /// <summary>
    /// The conversion logic lives on the message types themselves. These static wrappers only adapt
    /// it to the delegate signature that MessagePartConverter expects.
    /// </summary>
    private static SetIgmpSnoopingParametersResponse ToSetResponse(GetIgmpSnoopingParametersRequest source) { return source.ToSetResponse(); }
    private static SetIgmpSnoopingParametersRequest ToSetRequest(GetIgmpSnoopingParametersResponse source) { return source.ToSetRequest(); }
    #endregion


    #region Enumeration functions
    /// <summary>
    /// Get all fields in this message
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new GetIgmpSnoopingParameters_IDField_OnuFieldDescriptor(), new GetIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor(), new GetIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(), new GetIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(), new GetIgmpSnoopingParameters_Response_PortCfgFieldDescriptor(), new GetIgmpSnoopingParameters_Response_FwdModeFieldDescriptor(), new GetIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor() }; }
    /// <summary>
    /// Get id fields in this message
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new GetIgmpSnoopingParameters_IDField_OnuFieldDescriptor() }; }
    /// <summary>
    /// Get all fields in the request
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new GetIgmpSnoopingParameters_IDField_OnuFieldDescriptor() }; }
    /// <summary>
    /// Get all fields in the response
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new GetIgmpSnoopingParameters_IDField_OnuFieldDescriptor(), new GetIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor(), new GetIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(), new GetIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(), new GetIgmpSnoopingParameters_Response_PortCfgFieldDescriptor(), new GetIgmpSnoopingParameters_Response_FwdModeFieldDescriptor(), new GetIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor() }; }
    #endregion
  }
  #region Fields
  #region IDField_Onu
  /// <summary>
  /// Mac address of the target ONU.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetIgmpSnoopingParametersRequestBase, GetIgmpSnoopingParametersResponseBase>
  {
    /// <summary>
    /// Onu is the only ID field and the only field shared by request and response. That is why this
    /// descriptor uses the two-parent FieldDescriptor base and overrides get/set for both.
    /// </summary>
    public GetIgmpSnoopingParameters_IDField_OnuFieldDescriptor()
      : base("Onu", "ONU", "Target ONU")
    {
    }
    /// <summary>
    /// The request and response pairs are separate overloads because the request base and response
    /// base are distinct types. Each overload reads or writes that parent's own Onu property.
    /// </summary>
    public override MacAddress GetValue(GetIgmpSnoopingParametersRequestBase parent) { return parent.Onu; }
    public override void SetValue(GetIgmpSnoopingParametersRequestBase parent, MacAddress value) { parent.Onu = value; }
    public override MacAddress GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.Onu; }
    public override void SetValue(GetIgmpSnoopingParametersResponseBase parent, MacAddress value) { parent.Onu = value; }
  }
  #endregion
  #region Response_RobustnessCount
  /// <summary>
  /// IGMP robustness count
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor : FieldDescriptor<System.Byte, GetIgmpSnoopingParametersResponseBase>
  {
    /// <summary>
    /// Robustness count is a single byte that is carried only in the response.
    /// </summary>
    public GetIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor()
      : base("RobustnessCount", "Robustness Count", "Robustness count")
    {
    }
    public override System.Byte GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.RobustnessCount; }
    public override void SetValue(GetIgmpSnoopingParametersResponseBase parent, System.Byte value) { parent.RobustnessCount = value; }
  }
  #endregion
  #region Response_LastMemberQueryCount
  /// <summary>
  /// IGMP last member query count
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor : FieldDescriptor<System.Byte, GetIgmpSnoopingParametersResponseBase>
  {
    /// <summary>
    /// Last member query count is a single byte that exists only on the response side, like the
    /// robustness count.
    /// </summary>
    public GetIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor()
      : base("LastMemberQueryCount", "Last Member Query Count", "Last member query count")
    {
    }
    public override System.Byte GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.LastMemberQueryCount; }
    public override void SetValue(GetIgmpSnoopingParametersResponseBase parent, System.Byte value) { parent.LastMemberQueryCount = value; }
  }
  #endregion
  #region Response_PortCfgCount
  /// <summary>
  /// The count byte that precedes the PortCfg entries on the wire. The response base computes it
  /// from the list rather than storing it.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor : FieldDescriptor<System.Byte, GetIgmpSnoopingParametersResponseBase>
  {
    public GetIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor()
      : base("PortCfgCount", "Port Cfg Count", "Number of elements in Port Cfg")
    {
    }
    /// <summary>
    /// The value comes straight from the parent's PortCfgCount, so it always reflects the list's
    /// current length.
    /// </summary>
    public override System.Byte GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.PortCfgCount; }
    /// <summary>
    /// No SetValue override exists here. Returning false tells the framework the count cannot be
    /// assigned, so it can only change by editing PortCfg.
    /// </summary>
    public override bool CanSetValue { get { return false; } }
  }
  #endregion
  #region Response_PortCfg
  /// <summary>
  /// IGMP per-port configuration
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_Response_PortCfgFieldDescriptor : FieldDescriptor<BoundedList<OnuIgmpSnoopingPortCfg>, GetIgmpSnoopingParametersResponseBase>
  {
    /// <summary>
    /// Describes the per-port list of OnuIgmpSnoopingPortCfg entries. Its length on the wire is
    /// given by the preceding count byte.
    /// </summary>
    public GetIgmpSnoopingParameters_Response_PortCfgFieldDescriptor()
      : base("PortCfg", "Port Cfg", "Per-port snooping configuration")
    {
    }
    /// <summary>
    /// The list info passes 8 and a fresh PortCfgCount descriptor, which links the list to its
    /// count field. The util class builds its list with the same 8.
    /// </summary>
    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuIgmpSnoopingPortCfg>(null, 8, new GetIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(), null); }
    public override BoundedList<OnuIgmpSnoopingPortCfg> GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.PortCfg; }
    public override void SetValue(GetIgmpSnoopingParametersResponseBase parent, BoundedList<OnuIgmpSnoopingPortCfg> value) { parent.PortCfg = value; }
  }
  #endregion
  #region Response_FwdMode
  /// <summary>
  /// IGMP group forwarding qualifier setting
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_Response_FwdModeFieldDescriptor : FieldDescriptor<OnuIgmpFwdWays, GetIgmpSnoopingParametersResponseBase>
  {
    /// <summary>
    /// FwdMode is optional and comes after the port list in the response.
    /// </summary>
    public GetIgmpSnoopingParameters_Response_FwdModeFieldDescriptor()
      : base("FwdMode", "Fwd Mode", "IGMP group forwarding qualifier bitmap")
    {
    }
    /// <summary>
    /// IsOptional marks this field as one that may be absent. Its presence is read and written
    /// through GetHasValue and SetHasValue, which map to HasFwdMode.
    /// </summary>
    public override FieldOptions Options { get { return  FieldOptions.IsOptional; } }
    public override OnuIgmpFwdWays GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.FwdMode; }
    public override void SetValue(GetIgmpSnoopingParametersResponseBase parent, OnuIgmpFwdWays value) { parent.FwdMode = value; }
    /// <summary>
    /// The presence flag is kept apart from the value, so a FwdMode value can exist while
    /// HasFwdMode is false.
    /// </summary>
    public override bool GetHasValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.HasFwdMode; }
    public override void SetHasValue(GetIgmpSnoopingParametersResponseBase parent, bool hasValue) { parent.HasFwdMode = hasValue; }
  }
  #endregion
  #region Response_SnoopMode
  /// <summary>
  /// SnoopMode is the last field of the response: an optional options bitmap.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  internal class GetIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor : FieldDescriptor<OnuIgmpSnoopingOpt, GetIgmpSnoopingParametersResponseBase>
  {
    public GetIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor()
      : base("SnoopMode", "Snoop Mode", "Options bitmap")
    {
    }
    /// <summary>
    /// Like FwdMode, this field is optional. Its presence is tracked by HasSnoopMode through the
    /// two overrides below.
    /// </summary>
    public override FieldOptions Options { get { return  FieldOptions.IsOptional; } }
    public override OnuIgmpSnoopingOpt GetValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.SnoopMode; }
    public override void SetValue(GetIgmpSnoopingParametersResponseBase parent, OnuIgmpSnoopingOpt value) { parent.SnoopMode = value; }
    public override bool GetHasValue(GetIgmpSnoopingParametersResponseBase parent) { return parent.HasSnoopMode; }
    public override void SetHasValue(GetIgmpSnoopingParametersResponseBase parent, bool hasValue) { parent.HasSnoopMode = hasValue; }
  }
  #endregion
  #endregion
}
