/*
 * Three descriptors give the framework named, typed access to the UInt16 properties of a
 * flow-control response base. GetValue reads the property of the parent passed in, and SetValue
 * writes it back directly. The descriptor class creates these in GetAllFields and
 * GetResponseFields. No range is enforced, so any UInt16 value from 0 to 65535 is accepted.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1 {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;

  #pragma warning disable 1591

  #region Api
  class GetFlowControlParameters_Response_QueueSizeFieldDescriptor : FieldDescriptor<System.UInt16, GetFlowControlParametersResponseBase> {

    public GetFlowControlParameters_Response_QueueSizeFieldDescriptor()
      : base(name: "QueueSize", 
      displayName: "Queue Size", 
      description: "Queue size") {}

  /// <summary>
  /// The parent must be non-null, or the property access throws NullReferenceException.
  /// </summary>
  public override System.UInt16 GetValue(GetFlowControlParametersResponseBase parent) {
    return parent.QueueSize;
  }

  /// <summary>
  /// The value is written with no check against HighWm or LowLm, so ordering between the marks is
  /// not enforced here.
  /// </summary>
  public override void SetValue(GetFlowControlParametersResponseBase parent, System.UInt16 value) {
    parent.QueueSize = value;
  }
  }
  #endregion Api

  #region Api
  class GetFlowControlParameters_Response_HighWmFieldDescriptor : FieldDescriptor<System.UInt16, GetFlowControlParametersResponseBase> {

    public GetFlowControlParameters_Response_HighWmFieldDescriptor()
      : base(name: "HighWm", 
      displayName: "High Wm", 
      description: "High-water mark") {}

  /// <summary>
  /// This reads HighWm straight from the parent, which must be non-null.
  /// </summary>
  public override System.UInt16 GetValue(GetFlowControlParametersResponseBase parent) {
    return parent.HighWm;
  }

  public override void SetValue(GetFlowControlParametersResponseBase parent, System.UInt16 value) {
    parent.HighWm = value;
  }
  }
  #endregion Api

  #region Api
  class GetFlowControlParameters_Response_LowLmFieldDescriptor : FieldDescriptor<System.UInt16, GetFlowControlParametersResponseBase> {

    public GetFlowControlParameters_Response_LowLmFieldDescriptor()
      : base(name: "LowLm", 
      displayName: "Low Lm", 
      description: "Low-water mark") {}

  /// <summary>
  /// This reads LowLm straight from the parent with no conversion.
  /// </summary>
  public override System.UInt16 GetValue(GetFlowControlParametersResponseBase parent) {
    return parent.LowLm;
  }

  public override void SetValue(GetFlowControlParametersResponseBase parent, System.UInt16 value) {
    parent.LowLm = value;
  }
  }
  #endregion Api
  #pragma warning restore 1591
}
