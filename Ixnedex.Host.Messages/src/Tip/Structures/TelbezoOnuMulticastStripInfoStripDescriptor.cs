/*
 * Describes the TelbezoOnuMulticastStripInfoStrip structure to the message framework under the
 * Telbezo category, exposing no editable fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>Mulitcast control ONU ingress VLAN action</summary>
  /// <remarks>Generated StructureDescriptor for TelbezoOnuMulticastStripInfoStrip</remarks>
  internal class TelbezoOnuMulticastStripInfoStripDescriptor : 
    StructureDescriptor<TelbezoOnuMulticastStripInfoStrip>
  {
    public TelbezoOnuMulticastStripInfoStripDescriptor():
      base(
      "TelbezoOnuMulticastStripInfoStrip",
      "TELBEZO ONU Multicast Strip Info Strip",
      "",
      Categories.Telbezo,
      null
      )
    { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Empty because the strip structure adds no bytes of its own: its specific byte length is 0
      // and its unpack reads nothing.
      return new IFieldDescriptor[] {
      };
    }
  }
}
