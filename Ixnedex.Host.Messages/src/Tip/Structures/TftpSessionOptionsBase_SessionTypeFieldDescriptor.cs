/*
 * Reads and writes a TftpSessionOptionsBase's SessionType, which the options descriptor uses as
 * its classifier to choose among the concrete options types.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TftpSessionOptionsBase_SessionTypeFieldDescriptor : FieldDescriptor<TftpSessionType, TftpSessionOptionsBase>
  {
    public TftpSessionOptionsBase_SessionTypeFieldDescriptor()
      : base("SessionType", "Session Type", "Type of upgrade operation")
    { }

    public override TftpSessionType GetValue(TftpSessionOptionsBase parent)
    {
      return parent.SessionType;
    }

    public override void SetValue(TftpSessionOptionsBase parent, TftpSessionType value)
    {
      parent.SessionType = value;
    }
  }
}
