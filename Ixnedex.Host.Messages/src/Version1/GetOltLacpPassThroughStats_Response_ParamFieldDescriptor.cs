/*
 * Exposes the response-only Param body of message 0x00F8 to the framework. Reads return the
 * response's live PassThroughStatsParams object, and writes go through its setter, which rejects
 * null and skips notification for an unchanged value.
 */
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  #region Field Descriptor Class

  internal class GetOltLacpPassThroughStats_Response_ParamFieldDescriptor :
      FieldDescriptor<PassThroughStatsParams, GetOltLacpPassThroughStatsResponse>
  {
    public GetOltLacpPassThroughStats_Response_ParamFieldDescriptor() :
        base("Param", "Param", "LACP statistics body")
    {
    }
    public override PassThroughStatsParams GetValue(GetOltLacpPassThroughStatsResponse parent)
    {
      return parent.Param;
    }
    public override void SetValue(GetOltLacpPassThroughStatsResponse parent, PassThroughStatsParams value)
    {
      parent.Param = value;
    }
  }
  #endregion

}
