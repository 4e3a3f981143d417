/*
 * Represents the request for message 0x0140, which carries only the target ONU's MAC address. It
 * packs to and unpacks from that address, 6 bytes by GetByteLength, and compares and clones by it.
 * It can be turned into the matching Set response. Send hands the request and a new, empty Get
 * response to an OltCommunication and wraps the result in SendResult, which checks that the reply
 * names the same ONU.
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
  public sealed class GetTelbezoMulticastModeRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoMulticastModeRequest>
  {
    #region Fields
    
    private MacAddress targetOnu;

    #endregion

    #region Constructors

    public GetTelbezoMulticastModeRequest()
    {
      // Starts with a new MacAddress so TargetOnu is never null, which Pack, Unpack, Equals and
      // Clone rely on.
      this.targetOnu = new MacAddress();
    }

    public GetTelbezoMulticastModeRequest(MacAddress targetOnu) :
      this()
    {
      this.TargetOnu = targetOnu;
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
        // Rejecting null keeps that invariant.
        if (value == null) throw new ArgumentNullException();
        this.targetOnu = value;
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

    /// <summary>
    /// Passes a new, empty response object for the reply. The three overloads differ only in
    /// timeout: default, TimeSpan, or milliseconds.
    /// </summary>
    public GetTelbezoMulticastModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      return new GetTelbezoMulticastModeRequest.SendResult(olt.Send(this, new GetTelbezoMulticastModeResponse()));
    }

    public GetTelbezoMulticastModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new GetTelbezoMulticastModeRequest.SendResult(olt.Send(this, new GetTelbezoMulticastModeResponse(), timeout));
    }

    public GetTelbezoMulticastModeRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
    {
      return new GetTelbezoMulticastModeRequest.SendResult(olt.Send(this, new GetTelbezoMulticastModeResponse(), timeoutMs));
    }

    public Boolean Equals(GetTelbezoMulticastModeRequest other)
    {
      // Casting to Object avoids any overloaded equality operator when testing for null.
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
      // Reads into the existing TargetOnu object rather than replacing it; GetByteLength counts 6
      // bytes for it.
      this.TargetOnu.Unpack(reader);
    }

    public Int32 GetByteLength()
    {
      var retVal = (Int32)0;

      retVal += 6; // MacAddress TargetOnu

      return retVal;
    }

    /// <summary>
    /// Copies the address through MacAddress.Clone instead of assigning the same instance.
    /// </summary>
    public GetTelbezoMulticastModeRequest Clone()
    {
      var retVal = new GetTelbezoMulticastModeRequest();

      retVal.TargetOnu = this.TargetOnu.Clone();

      return retVal;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Used by the descriptor's converter. Only TargetOnu carries over, since a Set response has no
    /// other field.
    /// </summary>
    public SetTelbezoMulticastModeResponse ToSetResponse()
    {
      var retVal = new SetTelbezoMulticastModeResponse();

      retVal.TargetOnu = this.TargetOnu.Clone();

      return retVal;
    }

    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) :
        base(result)
      {
        // On a successful send, a reply whose TargetOnu differs from the request's throws
        // IDFieldMismatchException showing both values; failed sends skip the check.
        if (this.IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu)) throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu));
      }

      /// <summary>
      /// Hides the base property with a typed view. The cast holds for results built by Send, which
      /// passes this request type.
      /// </summary>
      public new GetTelbezoMulticastModeRequest Request
      {
        get
        {
          return (GetTelbezoMulticastModeRequest)base.Request;
        }
      }

      public new GetTelbezoMulticastModeResponse Response
      {
        get
        {
          return (GetTelbezoMulticastModeResponse)base.Response;
        }
      }

    }

    #endregion
 }
}
