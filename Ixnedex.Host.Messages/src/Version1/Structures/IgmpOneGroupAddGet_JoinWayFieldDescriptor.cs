/*
 * Lets the framework read and write the JoinWay of an IgmpOneGroupAddGet by name. Writes go
 * through the property setter, so a change raises PropertyChanged and an equal value is ignored.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  /// <summary>
  /// Join Way FieldDescriptor
  /// </summary>
  internal class IgmpOneGroupAddGet_JoinWayFieldDescriptor : FieldDescriptor<OltIgmpJoinWay, IgmpOneGroupAddGet>
  {
    public IgmpOneGroupAddGet_JoinWayFieldDescriptor()
      : base("JoinWay", //name
             "Join Way", //display name
             "Join mode for the IGMP group" //description
             )
    { }

    public override OltIgmpJoinWay GetValue(IgmpOneGroupAddGet parent)
    {
      return parent.JoinWay;
    }

    public override void SetValue(IgmpOneGroupAddGet parent, OltIgmpJoinWay value)
    {
      parent.JoinWay = value;
    }
  }
}
