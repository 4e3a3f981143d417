using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// The request is the Get response layout (port plus parameters) under message ID 371, so the set
  /// carries the same bytes a Get response would.
  /// </summary>
  public class SetAggregateBandwidthRequest  : GetAggregateBandwidthResponseBase, IMessageRequest  , IEquatable<SetAggregateBandwidthRequest>
  {
    public SetAggregateBandwidthRequest()
    { }

    public SetAggregateBandwidthRequest(PortLabel port, AggregateBandwidthParams param)
          : this()
    {
      Port = port;
      Param = param;
    }

    #region IMessagePart Implementation
    /// <summary>
    /// Request and response share ID 371, which is how the pair is matched as one exchange.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 371; } }
    #endregion

    /// <summary>
    /// Tries to send this request using the specified communications object
    /// Waits for the default time before returning failure
    /// </summary>
    /// <param name="olt">The communications object to use</param>
    /// <returns>A SendResult object, can be converted to a bool for easy testing</returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // The empty response object is filled in by the send call, and SendResult then checks its
      // port against this request.
      return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse()));
    }
    /// <summary>
    /// <see cref="Send(OltCommunication,int)"/>
    /// </summary>
    /// <param name="olt"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt)
    {
      // Send is TrySend plus ThrowErrorExceptions, so failures surface as exceptions instead of a
      // false result.
      SendResult ret = TrySend(olt);
      ret.ThrowErrorExceptions();
      return ret;
    }
    /// <summary>
    /// Tries to send this request using the specified communications object
    /// </summary>
    /// <param name="olt">The communications object to use</param>
    /// <param name="timeout">The amount of time to wait for a response</param>
    /// <returns>A SendResult object, can be converted to a bool for easy testing</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse(), timeout));
    }
    /// <summary>
    /// <see cref="Send(OltCommunication,int)"/>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult ret = TrySend(olt, timeout);
      ret.ThrowErrorExceptions();
      return ret;
    }
    /// <summary>
    /// Tries to send this request using the specified communications object
    /// </summary>
    /// <param name="olt">The communications object to use</param>
    /// <param name="timeoutMs">The amount of time to wait for a response in milliseconds</param>
    /// <returns>A SendResult object, can be converted to a bool for easy testing</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse(), timeoutMs));
    }

    /// <summary>
    /// <see cref="Send(OltCommunication,int)"/>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult ret = TrySend(olt, timeoutMs);
      ret.ThrowErrorExceptions();
      return ret;
    }
    
    #region IEquatable<SetAggregateBandwidthRequest> Members

    /// <summary>
    /// Equality is defined entirely by the base fields; this type adds no state of its own.
    /// </summary>
    public bool Equals(SetAggregateBandwidthRequest other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    #endregion

    #region IBytePackable Members

    /// <summary>
    /// Packing, unpacking and length are all delegated, so the wire layout is exactly the base
    /// layout.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    public override int GetByteLength()
    {
      int length = base.GetByteLength();
      return length;
    }

    #endregion

    #region ICloneable Members

    /// <summary>
    /// Port and Param are cloned, so the copy shares neither object with this request.
    /// </summary>
    public SetAggregateBandwidthRequest Clone()
    {
      SetAggregateBandwidthRequest clone = new SetAggregateBandwidthRequest();
      clone.Port = (PortLabel) Port.Clone();
      clone.Param = (AggregateBandwidthParams) Param.Clone();
      return clone;
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion

    /// <summary>
    /// Turns the set into the Get response that reports the same values, with cloned port and
    /// parameters so later edits to one do not affect the other.
    /// </summary>
    public GetAggregateBandwidthResponse ToGetResponse()
    {
      GetAggregateBandwidthResponse response = new GetAggregateBandwidthResponse();
      response.Port = (PortLabel) Port.Clone();
      response.Param = (AggregateBandwidthParams) Param.Clone();
      return response;
    }

    #region Nested type: SendResult

    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // A successful reply must echo the request's port; a different port raises
        // IDFieldMismatchException from the constructor, so TrySend can throw even though it
        // returns a result.
        if (IsSuccess && !Request.Port.Equals(Response.Port))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}",
                                                           Request.Port, Response.Port));
        }
      }

      /// <summary>
      /// Hides the base property with a typed cast; base.Request is always this request type
      /// because TrySend builds it.
      /// </summary>
      public new SetAggregateBandwidthRequest Request
      {
        get { return (SetAggregateBandwidthRequest) base.Request; }
      }

      public new SetAggregateBandwidthResponse Response
      {
        get { return (SetAggregateBandwidthResponse) base.Response; }
      }
    }

    #endregion
  }
}
