/*
 * Represents an I2C action of type Unknown that adds nothing to the base device and register
 * addresses. The constructor fixes Action to Unknown. Pack defers to the base, the specific length
 * is zero, and UnpackClassifiedFields reads nothing, so on the wire only the base part appears.
 * Equality requires the same concrete type plus base equality.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public partial class OltI2CActionSetUnknownRequest : OltI2CActionSetBaseRequest, IEquatable<OltI2CActionSetUnknownRequest>
  {
    public OltI2CActionSetUnknownRequest()
    {
      this.Action = OltI2CActionType.Unknown;
    }
    public OltI2CActionSetUnknownRequest(
      byte deviceAddress,
      byte regAddress) : this()
    {
      this.DeviceAddress = deviceAddress;
      this.RegAddress = regAddress;
    }
    public bool Equals(OltI2CActionSetUnknownRequest other)
    {
      if (null == other)
      {
        return false;
      }
      return base.Equals(other);
    }
    public override bool Equals(OltI2CActionSetBaseRequest other)
    {
      // The type test keeps an Unknown action from equaling another action subclass that has the
      // same addresses.
      return other is OltI2CActionSetUnknownRequest && this.Equals((OltI2CActionSetUnknownRequest)other);
    }
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }
    public OltI2CActionSetUnknownRequest CloneSpecific()
    {
      // Copies only the two addresses. Action is already Unknown from the constructor.
      OltI2CActionSetUnknownRequest result = new OltI2CActionSetUnknownRequest();
      result.DeviceAddress = this.DeviceAddress;
      result.RegAddress = this.RegAddress;
      return result;
    }
    protected override int GetSpecificByteLength()
    {
      int length = 0;
      return length;
    }
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
    }
    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }
}
