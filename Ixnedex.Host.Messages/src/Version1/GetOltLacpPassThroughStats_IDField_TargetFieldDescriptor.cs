/*
 * Exposes Target as the ID field of message 0x00F8, reading and writing it on both the request and
 * the response. Writes go through each class's Target setter, so a null value throws
 * ArgumentNullException and an unchanged value raises no PropertyChanged.
 */
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
#region Field Descriptor Class
	
  internal class GetOltLacpPassThroughStats_IDField_TargetFieldDescriptor :
      FieldDescriptor<PortLabel, GetOltLacpPassThroughStatsRequest, GetOltLacpPassThroughStatsResponse>
  {
    public GetOltLacpPassThroughStats_IDField_TargetFieldDescriptor() :
        base("Target", "Target", "Target OLT port")
    {
    }
    /// <summary>
    /// Returns the live PortLabel object, not a copy.
    /// </summary>
    public override PortLabel GetValue(GetOltLacpPassThroughStatsRequest parent)
    {
      return parent.Target;
    }
    public override void SetValue(GetOltLacpPassThroughStatsRequest parent, PortLabel value)
    {
      parent.Target = value;
    }
    public override PortLabel GetValue(GetOltLacpPassThroughStatsResponse parent)
    {
      return parent.Target;
    }
    public override void SetValue(GetOltLacpPassThroughStatsResponse parent, PortLabel value)
    {
      parent.Target = value;
    }
  }
#endregion

}
