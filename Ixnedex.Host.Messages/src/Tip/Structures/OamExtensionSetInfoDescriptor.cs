/*
 * Registers metadata for OamExtensionSetInfo in the OLT management category, with a null final
 * argument. It lists the five field descriptors in the same order that Pack and Unpack use on the
 * wire.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfoDescriptor : StructureDescriptor<OamExtensionSetInfo>
  {
    public OamExtensionSetInfoDescriptor(): base("OamExtensionSetInfo", "Oam Extension Set Info", "Information per OAM extension set", Categories.OltManagement, null)
    {}
    /// <summary>
    /// Each call builds new descriptor instances. Keep this list in step with the structure's
    /// fields.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
        {
          new OamExtensionSetInfo_TypeFieldDescriptor(),
          new OamExtensionSetInfo_LengthFieldDescriptor(),
          new OamExtensionSetInfo_VersionFieldDescriptor(),
          new OamExtensionSetInfo_OuiFieldDescriptor(),
          new OamExtensionSetInfo_StateFieldDescriptor()
        };
    }
  }
}
