/*
 * Lets the message framework read and write a PPPoE entry's 16-bit session ID by field name
 * through the entry's SessionId property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  internal class OltPppoeEntry_SessionIdFieldDescriptor : FieldDescriptor<ushort, OltPppoeEntry>
  {
    public OltPppoeEntry_SessionIdFieldDescriptor()
      : base("SessionId","Session ID","PPPoE session ID")
    {
    }
    public override ushort GetValue(OltPppoeEntry parent)
    {
      return parent.SessionId;
    }
    public override void SetValue(OltPppoeEntry parent, ushort value)
    {
      parent.SessionId = value;
    }
  }
}
