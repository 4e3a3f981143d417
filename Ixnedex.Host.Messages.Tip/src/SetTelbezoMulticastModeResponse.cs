/*
 * Holds the reply to message 0x0141, which carries only the target ONU address, 6 bytes by
 * GetByteLength. It supports equality and cloning by that address, and conversion to a Get request
 * for the same ONU.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public sealed class SetTelbezoMulticastModeResponse : PackableBase, IMessageResponse, IEquatable<SetTelbezoMulticastModeResponse>
  {
    #region Fields
    
    private MacAddress targetOnu;

    #endregion

    #region Constructors

    public SetTelbezoMulticastModeResponse()
    {
      // Gives TargetOnu an object before Unpack reads into it, so the property is never null.
      this.targetOnu = new MacAddress();
    }

    #endregion

    #region Properties

    public MacAddress TargetOnu
    {
      get
      {
        return this.targetOnu;
      }

      set
      {
        if (value == null) throw new ArgumentNullException();
        this.targetOnu = value;
      }
    }

    UInt16 IMessagePart.MessageID
    {
      get
      {
        return 0x0141;
      }
    }

    #endregion

    #region Methods

    public Boolean Equals(SetTelbezoMulticastModeResponse other)
    {
      if ((Object)other == null) return false;

      return
        this.TargetOnu.Equals(other.TargetOnu);
    }

    public override void Pack(BinaryWriter writer)
    {
      this.TargetOnu.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      this.TargetOnu.Unpack(reader);
    }

    public Int32 GetByteLength()
    {
      var retVal = (Int32)0;

      retVal += 6; // MacAddress TargetOnu

      return retVal;
    }

    public SetTelbezoMulticastModeResponse Clone()
    {
      var retVal = new SetTelbezoMulticastModeResponse();

      retVal.TargetOnu = this.TargetOnu.Clone();

      return retVal;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Carries only the address over, which is all a Get request holds; the address is cloned, not
    /// shared.
    /// </summary>
    public GetTelbezoMulticastModeRequest ToGetRequest()
    {
      var retVal = new GetTelbezoMulticastModeRequest();

      retVal.TargetOnu = this.TargetOnu.Clone();

      return retVal;
    }

    #endregion
 }
}
