/*
 * Holds the reply to message 0x0140: the target ONU's MAC address followed by its multicast
 * switching mode as one byte, 7 bytes in all. It supports equality on both fields, cloning, and
 * conversion into a Set request carrying the same address and mode.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public sealed class GetTelbezoMulticastModeResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoMulticastModeResponse>
  {
    #region Fields
    
    private MacAddress targetOnu;

    private TelbezoOnuMulticastSwitchingMode mode;

    #endregion

    #region Constructors

    public GetTelbezoMulticastModeResponse()
    {
      this.targetOnu = new MacAddress();
      // Default mode until Unpack or the setter replaces it.
      this.mode = TelbezoOnuMulticastSwitchingMode.IgmpSnooping;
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

    public TelbezoOnuMulticastSwitchingMode Mode
    {
      get
      {
        return this.mode;
      }

      set
      {
        this.mode = value;
      }
    }

    UInt16 IMessagePart.MessageID
    {
      get
      {
        return 0x0140;
      }
    }

    #endregion

    #region Methods

    public Boolean Equals(GetTelbezoMulticastModeResponse other)
    {
      if ((Object)other == null) return false;

      return
        this.TargetOnu.Equals(other.TargetOnu) &&
        this.Mode.Equals(other.Mode);
    }

    public override void Pack(BinaryWriter writer)
    {
      this.TargetOnu.Pack(writer);
      // Mode is written as a single byte after the address bytes; Unpack must read the fields in
      // the same order.
      writer.Write((Byte)this.Mode);
    }

    public override void Unpack(BinaryReader reader)
    {
      this.TargetOnu.Unpack(reader);
      // Any byte is accepted and cast to the enum, including values with no named member.
      this.Mode = (TelbezoOnuMulticastSwitchingMode)reader.ReadByte();
    }

    public Int32 GetByteLength()
    {
      var retVal = (Int32)0;

      retVal += 6; // MacAddress TargetOnu
      retVal += 1; // TelbezoOnuMulticastSwitchingMode Mode

      return retVal;
    }

    public GetTelbezoMulticastModeResponse Clone()
    {
      var retVal = new GetTelbezoMulticastModeResponse();

      retVal.TargetOnu = this.TargetOnu.Clone();
      retVal.Mode = this.Mode;

      return retVal;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Lets a read-back mode be resent as a Set request; the address is cloned and the mode is
    /// copied as a value.
    /// </summary>
    public SetTelbezoMulticastModeRequest ToSetRequest()
    {
      var retVal = new SetTelbezoMulticastModeRequest();

      retVal.TargetOnu = this.TargetOnu.Clone();
      retVal.Mode = this.Mode;

      return retVal;
    }

    #endregion
 }
}
