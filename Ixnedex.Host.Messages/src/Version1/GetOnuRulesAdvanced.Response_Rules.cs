/*
 * Gives the message framework by-name access to the response's bounded list of rule entries. It
 * also reports list metadata that links the list to its count field.
 */
#region Using Directives

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  internal class GetOnuRulesAdvanced_Response_RulesFieldDescriptor : FieldDescriptor<BoundedList<OnuRuleEntry>, GetOnuRulesAdvancedResponseBase>
  {
    public GetOnuRulesAdvanced_Response_RulesFieldDescriptor()
      : base("Rules","Rules","ONU rule entries")
    {
    }
    public override IListFieldInfo GetListInfo()
    {
      // Ties Rules to the RulesCount descriptor, whose byte is packed just before the entries. The
      // other three arguments are left null.
      return new ListFieldInfo<OnuRuleEntry>(null, null, new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(), null);
    }
    public override BoundedList<OnuRuleEntry> GetValue(GetOnuRulesAdvancedResponseBase parent)
    {
      return parent.Rules;
    }
    public override void SetValue(GetOnuRulesAdvancedResponseBase parent, BoundedList<OnuRuleEntry> value)
    {
      // Throws ArgumentNullException on null, and ArgumentException unless the new list keeps the
      // 0 to 255 entry bounds.
      parent.Rules = value;
    }
  }
}
