/*
 * Registers IgmpOneGroupAddGet with the framework under the Igmp category and lists its fields. No
 * length-field info is given; the structure's size is the fixed one byte from GetByteLength.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  /// <summary>
  /// IgmpOneGroupAddGetDescriptor StructureDescriptor
  /// </summary>
  internal class IgmpOneGroupAddGetDescriptor : StructureDescriptor<IgmpOneGroupAddGet>
  {
    /// <summary>
    /// IgmpOneGroupAddGetDescriptor Constructor
    /// </summary>
    public IgmpOneGroupAddGetDescriptor()
      : base("IgmpOneGroupAddGet", //name
             "IGMP One Group Add Get", //displayname
             "Single IGMP group info for add/get operations", //description
             Categories.Igmp, //category
             null //lengthFieldInfo
            )
    { }

    /// <see cref="BasicObjectDescriptor.GetFields" />
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // JoinWay is the only field, matching the single byte the structure packs.
      return new IFieldDescriptor[]
      {
        new IgmpOneGroupAddGet_JoinWayFieldDescriptor(),
      };
    }
  }
}
