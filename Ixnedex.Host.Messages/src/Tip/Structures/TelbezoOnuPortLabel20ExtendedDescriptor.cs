/*
 * Describes the TelbezoOnuPortLabel20Extended structure to the message framework and lists its own
 * fields, Port and Reserved, through their field descriptors. The shared TargetMac and Version
 * fields come from the base descriptor's common field list instead.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

class TelbezoOnuPortLabel20ExtendedDescriptor : StructureDescriptor<TelbezoOnuPortLabel20Extended>
{

  public TelbezoOnuPortLabel20ExtendedDescriptor()
  : base(
		 "TelbezoOnuPortLabel20Extended",
		 "Telbezo Onu Port Label 20 Extended",
	"Telbezo Onu Port Label 20 Extended"
	,Categories.Telbezo
	, null
	)
{
}
  public override IEnumerable<IFieldDescriptor> GetFields()
  {
	   return new IFieldDescriptor[]
	   {
			new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel20Extended_PortFieldDescriptor(),
			new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel20Extended_ReservedFieldDescriptor()
	  };
  }

}
}
