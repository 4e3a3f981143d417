/*
 * Exposes the Onu MAC address to the message framework for both the GetOnuGpioData request and
 * response base classes, so one descriptor serves both sides of the exchange.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// ONU FieldDescriptor
  /// </summary>
  internal class GetOnuGpioData_IDField_OnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetOnuGpioDataRequestBase, GetOnuGpioDataResponseBase>
  {
    public GetOnuGpioData_IDField_OnuFieldDescriptor()
      : base("Onu",//name
      "ONU",//display name
      "ONU"//description
      )
    { }

    public override Utilities.MacAddress GetValue(GetOnuGpioDataRequestBase parent)
    {
      return parent.Onu;
    }

    /// <summary>
    /// Goes through the Onu setter, which throws ArgumentNullException on null and raises
    /// PropertyChanged only when the value changes.
    /// </summary>
    public override void SetValue(GetOnuGpioDataRequestBase parent, Utilities.MacAddress value)
    {
      parent.Onu = value;
    }
    public override Utilities.MacAddress GetValue(GetOnuGpioDataResponseBase parent)
    {
      return parent.Onu;
    }

    public override void SetValue(GetOnuGpioDataResponseBase parent, Utilities.MacAddress value)
    {
      parent.Onu = value;
    }
  }
}
