/*
 * Exposes OltRuleEntry.ClausesCount as a byte field that is read-only. CanSetValue returns false
 * and no SetValue is provided, so the value depends on the Clauses list.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltRuleEntry_ClausesCountFieldDescriptor: FieldDescriptor<byte, OltRuleEntry>
  {
    public OltRuleEntry_ClausesCountFieldDescriptor(): base("ClausesCount", "Clauses Count", "Number of elements in Clauses")
    {
    }
    public override bool CanSetValue
    {
      get { return false; }
    }
    public override byte GetValue(OltRuleEntry parent)
    {
      return parent.ClausesCount;
    }
  }
}
