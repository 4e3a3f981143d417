/*
 * Registers metadata for OltRuleEntry in the classification category, with a null final argument.
 * It lists five field descriptors, each count placed just before the list it counts: ActionsCount
 * before Actions, and ClausesCount before Clauses.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltRuleEntryDescriptor : StructureDescriptor<OltRuleEntry>
  {
    public OltRuleEntryDescriptor(): base("OltRuleEntry", "OLT Rule Entry", "OLT single rule", Categories.Classification, null)
    {}
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
        {
          new OltRuleEntry_PriFieldDescriptor(),
          new OltRuleEntry_ActionsCountFieldDescriptor(),
          new OltRuleEntry_ActionsFieldDescriptor(),
          new OltRuleEntry_ClausesCountFieldDescriptor(),
          new OltRuleEntry_ClausesFieldDescriptor()
        };
    }
  }
}
