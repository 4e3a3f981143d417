using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  ///   Get OLT MDIO Register
  /// </summary>
  /// 
  public class GetOltMdioRegisterRequest : GetOltMdioRegisterRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltMdioRegisterRequest>
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="GetOltMdioRegisterRequest"/>
    ///   class.
    /// </summary>
    /// 
    public GetOltMdioRegisterRequest() : base() { }

    /// <summary>
    ///   Initializes a new instance of the <see cref="GetOltMdioRegisterRequest"/>
    ///   class with specified field values.
    /// </summary>
    /// 
    public GetOltMdioRegisterRequest(Ixnedex.Host.Messages.Version1.Structures.PortLabel port, UInt16 reg)
      : this()
    {
      this.Port = port;
      this.Reg = reg;
    }

    /// <summary>
    /// Message ID 75 is shared with the response type and the descriptor, which lets a reply be
    /// matched to its request type.
    /// </summary>
    UInt16 IMessagePart.MessageID { get { return 75; } }

    /// <summary>
    ///   Attempt to send this request message and receive a response.
    /// </summary>
    /// <returns>
    ///   SendResult object which contains details on the request/response.
    /// </returns>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
    {
      // A new empty response is passed in for the OLT layer to fill; SendResult then checks that
      // it matches this request.
      return new SendResult( olt.Send(this, new GetOltMdioRegisterResponse()) );
    }

    /// <summary>
    ///   Attempts to send this request message and receive a response. Throwing an exception if unsuccessful.
    /// </summary>
    /// <returns>
    ///   SendResult object which contains details on the request/response.
    /// </returns>
    public SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult( olt.Send(this, new GetOltMdioRegisterResponse(), timeout) );
    }

    /// <summary>
    ///   Attempts to send this request. Throwing an exception if unsuccessful.
    /// </summary>
    /// <param name="timeout"> Time before giving up on request. </param>
    /// <returns>
    ///   SendResult object which contains details on the request/response.
    /// </returns>
    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    ///   Attempt to send this request.
    /// </summary>
    /// <param name="timeoutMs"> Time in milliseconds before giving up on request. </param>
    /// <returns>
    ///   SendResult object which contains details on the request/response.
    /// </returns>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
    {
      // This overload takes the timeout in milliseconds; the TimeSpan overload above does the same
      // with a TimeSpan.
      return new SendResult( olt.Send(this, new GetOltMdioRegisterResponse(), timeoutMs) );
    }

    /// <summary>
    ///   Send this request with an exception being thrown if unsuccessful.
    /// </summary>
    /// <param name="timeoutMs"> Time in milliseconds before giving up on request. </param>
    /// <returns>
    ///   SendResult object which contains details on the request/response.
    /// </returns>
    public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }

    public bool Equals(GetOltMdioRegisterRequest other)
    {
      if ((object)other == null) { return false; }
      return base.Equals(other);
    }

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

    public GetOltMdioRegisterRequest Clone()
    {
      GetOltMdioRegisterRequest rv = new GetOltMdioRegisterRequest();
      // The port is cloned so the copy does not share the port label object with this request.
      rv.Port = this.Port.Clone();
      rv.Reg = this.Reg;
      return rv;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// A set response built from this request carries only Port and Reg, because a get request has
    /// no value field.
    /// </summary>
    public SetOltMdioRegisterResponse ToSetResponse()
    {
      SetOltMdioRegisterResponse rv = new SetOltMdioRegisterResponse();
      rv.Port = this.Port.Clone();
      rv.Reg = this.Reg;
      return rv;
    }

    /// <summary>
    ///   SendMessageResponse object which contains details on the request/response.
    /// </summary>
    /// 
    public new class SendResult : OltCommunicationLib.SendMessageResponse
    {
      /// <summary>
      /// Port and Reg identify the register. If a successful reply names a different register, this
      /// throws at once, so a SendResult that gets built always refers to the register that was
      /// asked for.
      /// </summary>
      internal SendResult(OltCommunicationLib.SendMessageResponse result)
        : base(result)
      {
        if (this.IsSuccess)
        {
          if (!this.Request.Port.Equals(this.Response.Port))
          {
            throw new IDFieldMismatchException(String.Format(
              "ID field mismatch! Port value was {0}, is now {1}",
              this.Request.Port, this.Response.Port));
          }
          if (!this.Request.Reg.Equals(this.Response.Reg))
          {
            throw new IDFieldMismatchException(String.Format(
              "ID field mismatch! Reg value was {0}, is now {1}",
              this.Request.Reg, this.Response.Reg));
          }
        }
      }

      /// <summary> The request sent to generate this response. </summary>
      /// <remarks>
      ///   The request is stored with this response for lookup purposes.
      ///   The id fields are checked to verify that the request and response match,
      ///   but all other fields are kept as they were in the original request.
      /// </remarks>
      /// 
      public new GetOltMdioRegisterRequest Request
      {
        // The cast holds because TrySend always passes a GetOltMdioRegisterRequest together with a
        // GetOltMdioRegisterResponse.
        get { return (GetOltMdioRegisterRequest)base.Request; }
      }

      /// <summary> The response received from the OLT. </summary>
      /// 
      public new GetOltMdioRegisterResponse Response
      {
        get { return (GetOltMdioRegisterResponse)base.Response; }
      }
    }
  }

  /// <summary>
  ///   Get OLT MDIO Register
  /// </summary>
  /// 
  public class GetOltMdioRegisterResponse : GetOltMdioRegisterResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltMdioRegisterResponse>
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="GetOltMdioRegisterResponse"/>
    ///   class.
    /// </summary>
    /// 
    public GetOltMdioRegisterResponse() : base() { }

    UInt16 IMessagePart.MessageID { get { return 75; } }

    public bool Equals(GetOltMdioRegisterResponse other)
    {
      if ((object)other == null) { return false; }
      return base.Equals(other);
    }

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

    public GetOltMdioRegisterResponse Clone()
    {
      GetOltMdioRegisterResponse rv = new GetOltMdioRegisterResponse();
      rv.Port = this.Port.Clone();
      rv.Reg = this.Reg;
      rv.Val = this.Val;
      return rv;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// A value read here can be written back unchanged, or edited first, as a set request to the
    /// same port and register.
    /// </summary>
    public SetOltMdioRegisterRequest ToSetRequest()
    {
      SetOltMdioRegisterRequest rv = new SetOltMdioRegisterRequest();
      rv.Port = this.Port.Clone();
      rv.Reg = this.Reg;
      rv.Val = this.Val;
      return rv;
    }
  }
}
