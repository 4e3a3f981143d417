/*
 * Describes TaggedOltAppLabel to the framework under the Misc category, listing AppID and then
 * InnerLabel, the same order in which Pack writes them.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TaggedOltAppLabelDescriptor : StructureDescriptor<TaggedOltAppLabel>
  {
    public TaggedOltAppLabelDescriptor()
      : base("TaggedOltAppLabel", "Tagged OLT App Label", "A tagged OLT application label", Categories.Misc, null)
    { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new TaggedOltAppLabel_AppIDFieldDescriptor(),
        new TaggedOltAppLabel_InnerLabelFieldDescriptor(),
      };
    }
  }
}
