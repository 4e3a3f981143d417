/*
 * Lets the framework read and write a StatElemNniTx's Element through its property, so an actual
 * change raises PropertyChanged.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class StatElemNniTx_ElementFieldDescriptor : FieldDescriptor<StatNniTx, StatElemNniTx>
  {
    public StatElemNniTx_ElementFieldDescriptor()
      : base("Element", "Element", "Statistic element")
    { }

    public override StatNniTx GetValue(StatElemNniTx parent)
    {
      return parent.Element;
    }

    public override void SetValue(StatElemNniTx parent, StatNniTx value)
    {
      parent.Element = value;
    }
  }
}
