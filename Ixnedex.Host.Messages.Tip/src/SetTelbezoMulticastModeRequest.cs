/*
 * Represents the request for message 0x0141, which sets an ONU's multicast switching mode. It
 * carries the target ONU address and the mode, packed as the address then one mode byte, 7 bytes
 * by GetByteLength. Send passes it with a new, empty Set response to an OltCommunication and wraps
 * the outcome in SendResult. SendResult throws if a successful reply names a different ONU. The
 * request can also be turned into a Get response holding the same values.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public sealed class SetTelbezoMulticastModeRequest : PackableBase, IMessageRequest, IEquatable<SetTelbezoMulticastModeRequest>
  {
    #region Fields
    
    private MacAddress targetOnu;

    private TelbezoOnuMulticastSwitchingMode mode;

    #endregion

    #region Constructors

    public SetTelbezoMulticastModeRequest()
    {
      this.targetOnu = new MacAddress();
      // Defaults to IgmpSnooping, so a request whose Mode is never set carries that mode.
      this.mode = TelbezoOnuMulticastSwitchingMode.IgmpSnooping;
    }

    /// <summary>
    /// Chains to the default constructor first, then goes through the setters, so a null targetOnu
    /// throws ArgumentNullException.
    /// </summary>
    public SetTelbezoMulticastModeRequest(MacAddress targetOnu, TelbezoOnuMulticastSwitchingMode mode) :
      this()
    {
      this.TargetOnu = targetOnu;
      this.Mode = mode;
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
        return 0x0141;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// The overloads differ only in timeout: default, TimeSpan, or milliseconds.
    /// </summary>
    public SetTelbezoMulticastModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      return new SetTelbezoMulticastModeRequest.SendResult(olt.Send(this, new SetTelbezoMulticastModeResponse()));
    }

    public SetTelbezoMulticastModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new SetTelbezoMulticastModeRequest.SendResult(olt.Send(this, new SetTelbezoMulticastModeResponse(), timeout));
    }

    public SetTelbezoMulticastModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
    {
      return new SetTelbezoMulticastModeRequest.SendResult(olt.Send(this, new SetTelbezoMulticastModeResponse(), timeoutMs));
    }

    public Boolean Equals(SetTelbezoMulticastModeRequest other)
    {
      if ((Object)other == null) return false;

      return
        this.TargetOnu.Equals(other.TargetOnu) &&
        this.Mode.Equals(other.Mode);
    }

    /// <summary>
    /// Field order must match Unpack and GetByteLength: 6 address bytes, then the mode as one byte,
    /// 7 in total.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.TargetOnu.Pack(writer);
      writer.Write((Byte)this.Mode);
    }

    public override void Unpack(BinaryReader reader)
    {
      this.TargetOnu.Unpack(reader);
      // The byte is cast to the enum without a range check.
      this.Mode = (TelbezoOnuMulticastSwitchingMode)reader.ReadByte();
    }

    public Int32 GetByteLength()
    {
      var retVal = (Int32)0;

      retVal += 6; // MacAddress TargetOnu
      retVal += 1; // TelbezoOnuMulticastSwitchingMode Mode

      return retVal;
    }

    public SetTelbezoMulticastModeRequest Clone()
    {
      var retVal = new SetTelbezoMulticastModeRequest();

      retVal.TargetOnu = this.TargetOnu.Clone();
      retVal.Mode = this.Mode;

      return retVal;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Mirror of GetTelbezoMulticastModeResponse.ToSetRequest: builds a Get response with a cloned
    /// address and the same mode.
    /// </summary>
    public GetTelbezoMulticastModeResponse ToGetResponse()
    {
      var retVal = new GetTelbezoMulticastModeResponse();

      retVal.TargetOnu = this.TargetOnu.Clone();
      retVal.Mode = this.Mode;

      return retVal;
    }

    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) :
        base(result)
      {
        // Only successful sends are checked; a reply for another ONU throws
        // IDFieldMismatchException naming both addresses.
        if (this.IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu)) throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu));
      }

      public new SetTelbezoMulticastModeRequest Request
      {
        get
        {
          return (SetTelbezoMulticastModeRequest)base.Request;
        }
      }

      public new SetTelbezoMulticastModeResponse Response
      {
        get
        {
          return (SetTelbezoMulticastModeResponse)base.Response;
        }
      }

    }

    #endregion
 }
}
