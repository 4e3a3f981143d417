/*
 * Exposes the Reserved UInt16 of a layer-3 DHCP response to the framework by name. GetValue and
 * SetValue read and write the parent's property directly. No validation is done, so any UInt16
 * value passes through unchanged.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1 {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;

  #pragma warning disable 1591

  #region Api
  class GetLayer3DhcpParameters_Response_ReservedFieldDescriptor : FieldDescriptor<System.UInt16, GetLayer3DhcpParametersResponseBase> {

    public GetLayer3DhcpParameters_Response_ReservedFieldDescriptor()
      : base(name: "Reserved", 
      displayName: "Reserved", 
      description: "Reserved -- do not use") {}

  public override System.UInt16 GetValue(GetLayer3DhcpParametersResponseBase parent) {
    return parent.Reserved;
  }

  public override void SetValue(GetLayer3DhcpParametersResponseBase parent, System.UInt16 value) {
    parent.Reserved = value;
  }
  }
  #endregion Api
  #pragma warning restore 1591
}
