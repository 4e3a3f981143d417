/*
 * Gives the message framework by-name get and set access to a PPPoE entry's 16-bit network VLAN ID
 * through its Vid property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  internal class OltPppoeEntry_VidFieldDescriptor : FieldDescriptor<ushort, OltPppoeEntry>
  {
    public OltPppoeEntry_VidFieldDescriptor()
      : base("Vid","Vid","Network VLAN ID")
    {
    }
    public override ushort GetValue(OltPppoeEntry parent)
    {
      return parent.Vid;
    }
    public override void SetValue(OltPppoeEntry parent, ushort value)
    {
      parent.Vid = value;
    }
  }
}
