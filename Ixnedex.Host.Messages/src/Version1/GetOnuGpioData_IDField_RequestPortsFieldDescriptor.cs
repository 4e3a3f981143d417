/*
 * Exposes RequestPorts as an ID field shared by the GetOnuGpioData request and response base
 * types, so the same 32-bit unsigned value can be read from either class or written to either.
 * Each read and write goes straight to the parent's RequestPorts property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
#region Field Descriptor Class
	
  internal class GetOnuGpioData_IDField_RequestPortsFieldDescriptor :
      FieldDescriptor<uint, GetOnuGpioDataRequestBase, GetOnuGpioDataResponseBase>
  {
    public GetOnuGpioData_IDField_RequestPortsFieldDescriptor() :
        base("RequestPorts", "Request Ports", "Ports to request status for")
    {
    }
    public override uint GetValue(GetOnuGpioDataRequestBase parent)
    {
      return parent.RequestPorts;
    }
    public override void SetValue(GetOnuGpioDataRequestBase parent, uint value)
    {
      parent.RequestPorts = value;
    }
    public override uint GetValue(GetOnuGpioDataResponseBase parent)
    {
      return parent.RequestPorts;
    }
    public override void SetValue(GetOnuGpioDataResponseBase parent, uint value)
    {
      parent.RequestPorts = value;
    }
  }
#endregion

}
