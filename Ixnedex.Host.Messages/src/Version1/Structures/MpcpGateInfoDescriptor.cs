/*
 * Registers MpcpGateInfo with the framework under the OltManagement category, with no length-field
 * info. It lists UsDelayBefore then Flags, the same order Pack writes them.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  /// <summary>
  /// MpcpGateInfo StructureDescriptor
  /// </summary>
  internal class MpcpGateInfoDescriptor : StructureDescriptor<MpcpGateInfo>
  {
    /// <summary>
    /// MpcpGateInfoDescriptor Constructor
    /// </summary>
    public MpcpGateInfoDescriptor()
      : base("MpcpGateInfo", //name
             "Mpcp Gate Info", //displayname
             "MPCP gate mode info", //description
             Categories.OltManagement, //category
             null //lengthFieldInfo
            )
    { }

    /// <see cref="BasicObjectDescriptor.GetFields" />
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Two fields, one for each value the structure packs.
      return new IFieldDescriptor[]
      {
        new MpcpGateInfo_UsDelayBeforeFieldDescriptor(),
        new MpcpGateInfo_FlagsFieldDescriptor(),
      };
    }
  }
}
