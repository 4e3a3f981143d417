/*
 * Describes the classified TelbezoOnuPortLabelBase structure to the message framework and names
 * Version as its classifier field. GetCommonFields lists the fields every variant shares,
 * TargetMac and Version. GetSubStructures maps each classifier value to a concrete type: 0x80 to
 * TelbezoOnuPortLabel21, 0x00 to TelbezoOnuPortLabel20 and 0x40 to TelbezoOnuPortLabel20Extended.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

class TelbezoOnuPortLabelBaseDescriptor : ClassifiedStructureDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase, TelbezoVersionInfo>
{

  public TelbezoOnuPortLabelBaseDescriptor()
  : base(
		 "TelbezoOnuPortLabelBase",
		 "Telbezo Onu Port Label Base",
	"TELBEZO ONU Port Label Base"
	,Categories.Telbezo
	, null,
  new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase_VersionFieldDescriptor()
	)
{
}
  public override IEnumerable<IFieldDescriptor> GetCommonFields()
  {
	   return new IFieldDescriptor[]
	   {
			new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase_TargetMacFieldDescriptor(),
			new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase_VersionFieldDescriptor()
	   };
  }

  public override IEnumerable<SubStructureDescriptor<TelbezoVersionInfo>> GetSubStructures()
  {
	// StaticUnpack in TelbezoOnuPortLabelBase chooses among the same three types when reading a
	// stream, so a new variant needs an entry in both places.
	return new SubStructureDescriptor<TelbezoVersionInfo>[]{
	  new SubStructureDescriptor<TelbezoVersionInfo>(
		  typeof(TelbezoOnuPortLabel21),
		  (TelbezoVersionInfo)0x80  ),
	  new SubStructureDescriptor<TelbezoVersionInfo>(
		  typeof(TelbezoOnuPortLabel20),
		  (TelbezoVersionInfo)0x00  ),
	  new SubStructureDescriptor<TelbezoVersionInfo>(
		  typeof(TelbezoOnuPortLabel20Extended),
		  (TelbezoVersionInfo)0x40  )
	};
  }

}
}
