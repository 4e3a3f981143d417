/*
 * Exposes ReqPortsStatus, a 32-bit unsigned value that only the GetOnuGpioData response base type
 * carries, reading and writing it directly through the parent's property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
  #region Field Descriptor Class

  internal class GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor :
      FieldDescriptor<uint, GetOnuGpioDataResponseBase>
  {
    public GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor() :
        base("ReqPortsStatus", "Req Ports Status", "Returned status data")
    {
    }
    public override uint GetValue(GetOnuGpioDataResponseBase parent)
    {
      return parent.ReqPortsStatus;
    }
    public override void SetValue(GetOnuGpioDataResponseBase parent, uint value)
    {
      parent.ReqPortsStatus = value;
    }
  }
  #endregion

}
