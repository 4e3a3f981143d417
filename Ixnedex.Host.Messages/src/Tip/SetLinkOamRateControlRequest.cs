using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Set request for a link's rate limits, message 154; the payload comes from the base class.
  /// </summary>
  public class SetLinkOamRateControlRequest : GetLinkOamRateControlResponseBase, IMessageRequest, IEquatable<SetLinkOamRateControlRequest>, ICloneable
  {
    #region Constructors

    public SetLinkOamRateControlRequest() : base() { }

    public SetLinkOamRateControlRequest(MacAddress link, byte maxRate, byte minRate)
      : this()
    {
      this.Link = link;
      this.MaxRate = maxRate;
      this.MinRate = minRate;
    }

    #endregion // Constructors

    #region IMessagePart Members

    /// <summary>
    /// Explicit ID 154 must match the descriptor and the response so the pair is matched on send.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 154; } }

    #endregion // IMessagePart Members

    #region Send

    #region Send (default timeout)
    /// <summary>
    /// Send this request to an OLT and return the result
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <returns>A SendResult wrapping the message request and response</returns>
    public SendResult TrySend(OltCommunication olt)
    { return new SendResult(olt.Send(this, new SetLinkOamRateControlResponse())); }

    /// <summary>
    /// Send this request to an OLT and return the response.
    /// 
    /// If an error occurs, an appropriate exception will be thrown.
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <returns>The response from the OLT</returns>
    public SendResult Send(OltCommunication olt)
    { SendResult result = TrySend(olt); result.ThrowErrorExceptions(); return result; }
    #endregion // Send (default timeout)

    #region Send (custom timeout)
    /// <summary>
    /// Send this request to an OLT and return the result
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeout">How long to wait for a response</param>
    /// <returns>A SendResult wrapping the message request and response</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    { return new SendResult(olt.Send(this, new SetLinkOamRateControlResponse(), timeout)); }

    /// <summary>
    /// Send this request to an OLT and return the response.
    /// 
    /// If an error occurs, an appropriate exception will be thrown.
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeout">How long to wait for a response</param>
    /// <returns>The response from the OLT</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    { SendResult result = TrySend(olt, timeout); result.ThrowErrorExceptions(); return result; }
    #endregion Send (custom timeout)

    #region Send (custom timeoutMS)
    /// <summary>
    /// Send this request to an OLT and return the result
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeoutMs">How long to wait for a response, in milliseconds</param>
    /// <returns>A SendResult wrapping the message request and response</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    { return new SendResult(olt.Send(this, new SetLinkOamRateControlResponse(), timeoutMs)); }

    /// <summary>
    /// Send this request to an OLT and return the response.
    /// 
    /// If an error occurs, an appropriate exception will be thrown.
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeoutMs">How long to wait for a response, in milliseconds</param>
    /// <returns>The response from the OLT</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    { SendResult result = TrySend(olt, timeoutMs); result.ThrowErrorExceptions(); return result; }
    #endregion // Send (custom timeout)

    /// <summary>
    /// Encapsulates information about the result of a message request
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      /// <summary>
      /// On success the reply must echo the same link, else the reply belongs to some other link.
      /// </summary>
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        if (IsSuccess)
        {
          // A little bit of double checking
          if (!Request.Link.Equals(Response.Link))
          {
            // Throwing here means even TrySend raises on a mismatched reply, not just Send.
            throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
          }
        }
      }

      /// <summary>
      /// Casts assume the framework stores the request and response objects passed to Send.
      /// </summary>
      public new SetLinkOamRateControlRequest Request { get { return (SetLinkOamRateControlRequest)base.Request; } }
      public new SetLinkOamRateControlResponse Response { get { return (SetLinkOamRateControlResponse)base.Response; } }
    } // end nested type: SendResult

    #endregion // Send

    #region Public Methods

    /// <summary>
    /// Adds no fields, so equality is the base comparison.
    /// </summary>
    public bool Equals(SetLinkOamRateControlRequest other)
    {
      if(other == null)
      {
        return false;
      }
      return base.Equals(other);
    }

    #region IPackable Members

    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    #endregion // IPackable Members

    #region IHasByteLength Members

    /// <summary>
    /// No fields added; stays 8 bytes as long as the base is unchanged.
    /// </summary>
    public override int GetByteLength()
    {
      int length = base.GetByteLength();


      return length;
    }

    #endregion // IHasByteLength Members

    #region ICloneable Members

    /// <summary>
    /// The link is cloned so the copy does not share its address object with this request.
    /// </summary>
    public SetLinkOamRateControlRequest Clone()
    {
      SetLinkOamRateControlRequest clone = new SetLinkOamRateControlRequest();
      clone.Link = this.Link.Clone();
      clone.MaxRate = this.MaxRate;
      clone.MinRate = this.MinRate;
      return clone;
    }

    object ICloneable.Clone() { return Clone(); }

    #endregion ICloneable Members

    #region ToOtherMessage methods

    /// <summary>
    /// Builds a get response holding the same values, so a sent setting can be shown as if read
    /// back.
    /// </summary>
    public GetLinkOamRateControlResponse ToGetResponse()
    {
      GetLinkOamRateControlResponse response = new GetLinkOamRateControlResponse();
      response.Link = this.Link.Clone();
      response.MaxRate = this.MaxRate;
      response.MinRate = this.MinRate;
      return response;
    }

    #endregion ToOtherMessage methods

    #endregion // Public Methods
  } // class SetLinkOamRateControlRequest
} // namespace Ixnedex.Host.Messages.Tip
