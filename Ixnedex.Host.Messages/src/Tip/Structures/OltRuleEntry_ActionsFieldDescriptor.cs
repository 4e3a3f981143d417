using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>
  /// Exposes OltRuleEntry.Actions as a bounded list field. Assignment goes through the property,
  /// and GetListInfo links the list to its count field.
  /// </summary>
  internal class OltRuleEntry_ActionsFieldDescriptor: FieldDescriptor<BoundedList<OltRuleAction>, OltRuleEntry>
  {
    public OltRuleEntry_ActionsFieldDescriptor(): base("Actions", "Actions", "Rule actions")
    {
    }
    public override IListFieldInfo GetListInfo()
    {
      // Builds list info from the value 16 and a new ActionsCount descriptor, which ties the list
      // to the read-only count field described separately.
      return new ListFieldInfo<OltRuleAction>(null, 16, new OltRuleEntry_ActionsCountFieldDescriptor(), null);
    }
    public override BoundedList<OltRuleAction> GetValue(OltRuleEntry parent)
    {
      return parent.Actions;
    }
    public override void SetValue(OltRuleEntry parent, BoundedList<OltRuleAction> value)
    {
      parent.Actions = value;
    }
  }
}
