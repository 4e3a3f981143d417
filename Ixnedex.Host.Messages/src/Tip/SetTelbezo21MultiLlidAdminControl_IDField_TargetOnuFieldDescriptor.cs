/*
 * Gives the framework typed get and set access to the TargetOnu field on both the request and the
 * response of message 603.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Describes the IDField Target ONU for SetTelbezo21MultiLlidAdminControl messages
  /// </summary>
  internal class SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, SetTelbezo21MultiLlidAdminControlRequest, SetTelbezo21MultiLlidAdminControlResponse>
  {
    public SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor()
      : base("TargetOnu", "Target ONU", "Target ONU MAC address")
    {
    }

    #region Implementation

    public override MacAddress GetValue(SetTelbezo21MultiLlidAdminControlRequest parent)
    { return parent.TargetOnu; }

    /// <summary>
    /// Setting goes through the TargetOnu property, so null throws ArgumentNullException and a
    /// changed value raises PropertyChanged.
    /// </summary>
    public override void SetValue(SetTelbezo21MultiLlidAdminControlRequest parent, MacAddress value)
    { parent.TargetOnu = value; }

    /// <summary>
    /// The response overloads mirror the request ones, since both classes carry TargetOnu.
    /// </summary>
    public override MacAddress GetValue(SetTelbezo21MultiLlidAdminControlResponse parent)
    { return parent.TargetOnu; }

    public override void SetValue(SetTelbezo21MultiLlidAdminControlResponse parent, MacAddress value)
    { parent.TargetOnu = value; }
    #endregion // Implementation

  } // class SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor
} // namespace Ixnedex.Host.Messages.Tip
