/*
 * Gives the framework typed get and set access to NumLlids on the request of message 603 only,
 * because the response has no such field.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Describes the RequestField Number Of LLIDs for SetTelbezo21MultiLlidAdminControl messages
  /// </summary>
  internal class SetTelbezo21MultiLlidAdminControl_Request_NumLlidsFieldDescriptor : FieldDescriptor<uint, SetTelbezo21MultiLlidAdminControlRequest>
  {
    public SetTelbezo21MultiLlidAdminControl_Request_NumLlidsFieldDescriptor()
      : base("NumLlids", "Number Of LLIDs", "Number of LLIDs to Activate")
    {
    }

    #region Implementation

    public override uint GetValue(SetTelbezo21MultiLlidAdminControlRequest parent)
    { return parent.NumLlids; }

    /// <summary>
    /// Any uint is accepted, and the setter raises PropertyChanged only when the value changes.
    /// </summary>
    public override void SetValue(SetTelbezo21MultiLlidAdminControlRequest parent, uint value)
    { parent.NumLlids = value; }
    #endregion // Implementation

  } // class SetTelbezo21MultiLlidAdminControl_Request_NumLlidsFieldDescriptor
} // namespace Ixnedex.Host.Messages.Tip
