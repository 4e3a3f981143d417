/*
 * Gives the message framework the name, display name, description and Statistics category of
 * StatElemNniTx, and exposes Element as its only field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class StatElemNniTxDescriptor : StructureDescriptor<StatElemNniTx>
  {
    public StatElemNniTxDescriptor()
      : base("StatElemNniTx", "Stat Elem Nni Tx", "Uniquely identifies a statistic in the group 'NniTx'", Categories.Statistics, null)
    { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new StatElemNniTx_ElementFieldDescriptor(),
      };
    }
  }
}
