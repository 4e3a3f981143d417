using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>
  /// Exposes OltRuleEntry.Clauses as a bounded list field. Assignment goes through the property,
  /// and GetListInfo links the list to its count field.
  /// </summary>
  internal class OltRuleEntry_ClausesFieldDescriptor: FieldDescriptor<BoundedList<OltRuleClause>, OltRuleEntry>
  {
    public OltRuleEntry_ClausesFieldDescriptor(): base("Clauses", "Clauses", "Rule clauses")
    {
    }
    public override IListFieldInfo GetListInfo()
    {
      // Built the same way as the Actions list info, from 16 and a new ClausesCount descriptor, so
      // the clause list and its count stay linked.
      return new ListFieldInfo<OltRuleClause>(null, 16, new OltRuleEntry_ClausesCountFieldDescriptor(), null);
    }
    public override BoundedList<OltRuleClause> GetValue(OltRuleEntry parent)
    {
      return parent.Clauses;
    }
    public override void SetValue(OltRuleEntry parent, BoundedList<OltRuleClause> value)
    {
      parent.Clauses = value;
    }
  }
}
