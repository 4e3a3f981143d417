using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  public partial class LueUserInfoStringsRequest: PackableNotifyBase, IMessageRequest, IEquatable<LueUserInfoStringsRequest>
  {
    public LueUserInfoStringsRequest()
    { }

    /// <summary>
    /// Must match the ID 659 in the response and in LueUserInfoStringsDescriptor so replies pair
    /// with this request.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get { return 659; }
    }

    /// <summary>
    /// Typed response to <see cref="LueUserInfoStringsRequest"/>
    /// </summary>
    public class SendResult: SendMessageResponse
    {
      internal SendResult(SendMessageResponse result): base(result)
      {
      }

      /// <summary>
      /// Request that was sent to the OLT
      /// </summary>
      public new LueUserInfoStringsRequest Request
      {
        get { return (LueUserInfoStringsRequest)base.Request; }
      }

      /// <summary>
      /// Response returned by the OLT
      /// </summary>
      public new LueUserInfoStringsResponse Response
      {
        get { return (LueUserInfoStringsResponse)base.Response; }
      }
    }

    /// <summary>
    /// Send request to OLT
    /// </summary>
    public SendResult TrySend(OltCommunication olt)
    {
      // Sends with a fresh response object for the reply to fill; error statuses are returned in
      // the result, not thrown.
      return new SendResult(olt.Send(this, new LueUserInfoStringsResponse()));
    }

    /// <summary>
    /// Send request to OLT, and handle error conditions.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      // Same as TrySend, but throws for error conditions carried in the result.
      SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Send request to OLT
    /// </summary>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new LueUserInfoStringsResponse(), timeout));
    }

    /// <summary>
    /// Send request to OLT, and handle error conditions.
    /// </summary>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Send request to OLT
    /// </summary>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new LueUserInfoStringsResponse(), timeoutMs));
    }

    /// <summary>
    /// Send request to OLT, and handle error conditions.
    /// </summary>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// The request carries no fields, so any two non-null requests are equal.
    /// </summary>
    public bool Equals(LueUserInfoStringsRequest other)
    {
      if (null == other)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// The request body is empty; nothing is written and GetByteLength is 0.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
    }

    public override void Unpack(BinaryReader reader)
    {}

    public virtual int GetByteLength()
    {
      int length = 0;
      return length;
    }

    public LueUserInfoStringsRequest Clone()
    {
      LueUserInfoStringsRequest result = new LueUserInfoStringsRequest();
      return result;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }
}
