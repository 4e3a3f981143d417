/*
 * Lets the message framework read and write OnuPort by field name on both the request and the
 * response base types. The message descriptor lists it as the only ID field and includes it in
 * both the request and response field lists.
 */
#region Using Directives

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  internal class GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuRulesAdvancedRequestBase, GetOnuRulesAdvancedResponseBase>
  {
    public GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor()
      : base("OnuPort","ONU Port","ONU port to which the rules apply")
    {
    }
    public override PortLabel GetValue(GetOnuRulesAdvancedRequestBase parent)
    {
      return parent.OnuPort;
    }
    public override void SetValue(GetOnuRulesAdvancedRequestBase parent, PortLabel value)
    {
      // The OnuPort setter throws ArgumentNullException on null and raises PropertyChanged only
      // when the reference differs.
      parent.OnuPort = value;
    }
    public override PortLabel GetValue(GetOnuRulesAdvancedResponseBase parent)
    {
      return parent.OnuPort;
    }
    public override void SetValue(GetOnuRulesAdvancedResponseBase parent, PortLabel value)
    {
      parent.OnuPort = value;
    }
  }
}
