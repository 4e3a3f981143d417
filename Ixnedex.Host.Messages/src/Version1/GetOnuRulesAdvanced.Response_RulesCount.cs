/*
 * Exposes the response's rule count as a read-only byte field derived from the Rules list.
 */
#region Using Directives

using Ixnedex.Host.MessageFramework;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  internal class GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor : FieldDescriptor<byte, GetOnuRulesAdvancedResponseBase>
  {
    public GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor()
      : base("RulesCount","Rules Count","Number of elements in Rules")
    {
    }
    public override bool CanSetValue {
      get {
        // The count has no backing field. Change it by adding or removing entries in Rules.
        return false;
      }
    }
    public override byte GetValue(GetOnuRulesAdvancedResponseBase parent)
    {
      // The byte cast cannot truncate, because Rules holds at most 255 entries.
      return parent.RulesCount;
    }
  }
}
