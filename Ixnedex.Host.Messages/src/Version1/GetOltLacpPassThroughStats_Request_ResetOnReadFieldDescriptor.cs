/*
 * Exposes the request-only ResetOnRead flag of message 0x00F8 to the framework. Each write goes
 * through the request's setter, which raises PropertyChanged only when the flag changes, so
 * writing the current value has no effect.
 */
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  #region Field Descriptor Class
  
  internal class GetOltLacpPassThroughStats_Request_ResetOnReadFieldDescriptor :
      FieldDescriptor<bool, GetOltLacpPassThroughStatsRequest>
  {
    public GetOltLacpPassThroughStats_Request_ResetOnReadFieldDescriptor() :
        base("ResetOnRead", "Reset On Read", "Set to reset stats after read")
    {
    }
    public override bool GetValue(GetOltLacpPassThroughStatsRequest parent)
    {
      return parent.ResetOnRead;
    }
    public override void SetValue(GetOltLacpPassThroughStatsRequest parent, bool value)
    {
      parent.ResetOnRead = value;
    }
  }
  #endregion

}
