/*
 * The request for message 14 carries no fields of its own, so Pack, Unpack, GetByteLength and
 * Equals all defer to the base class. Every send overload passes a newly created
 * GetFlowControlParametersResponse to olt.Send as the object to fill. The result is wrapped in
 * SendResult. The TrySend variants return failures without throwing, while the Send variants call
 * ThrowErrorExceptions on the same result.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;

  #pragma warning disable 1591

  #region Api
  public class GetFlowControlParametersRequest : GetFlowControlParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetFlowControlParametersRequest> {

    public GetFlowControlParametersRequest()
      : base() {

    }

    #region IMessagePart Members

    /// <summary>
    /// This id must match the messageId that the descriptor registers, and the response uses the
    /// same value.
    /// </summary>
    UInt16 IMessagePart.MessageID {
      get { return 14; }
    }

    #endregion IMessagePart Members

    #region IMessageRequest Members

    /// <summary>
    /// A new response object is created on every call, so results from separate sends never share
    /// state.
    /// </summary>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
      return new SendResult(olt.Send(this, new GetFlowControlParametersResponse()));
    }

    /// <summary>
    /// This has the same effect as TrySend followed by ThrowErrorExceptions, so a failed send
    /// surfaces as an exception instead of a flag.
    /// </summary>
    public SendResult Send(OltCommunicationLib.OltCommunication olt) {
      SendResult ret = TrySend(olt);
      ret.ThrowErrorExceptions();
      return ret;
    }

    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
      return new SendResult(olt.Send(this, new GetFlowControlParametersResponse(), timeout));
    }

    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
      SendResult ret = TrySend(olt, timeout);
      ret.ThrowErrorExceptions();
      return ret;
    }

    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
      return new SendResult(olt.Send(this, new GetFlowControlParametersResponse(), timeoutMs));
    }

    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
      SendResult ret = TrySend(olt, timeoutMs);
      ret.ThrowErrorExceptions();
      return ret;
    }

    /// <summary>
    /// SendResult hides the base Request and Response with typed versions. The casts throw
    /// InvalidCastException if the wrapped result holds parts of another type.
    /// </summary>
    public class SendResult : SendMessageResponse {
      internal SendResult(SendMessageResponse result)
        : base(result) { }

      new public GetFlowControlParametersRequest Request { get { return (GetFlowControlParametersRequest)base.Request; } }
      new public GetFlowControlParametersResponse Response { get { return (GetFlowControlParametersResponse)base.Response; } }
    }

    #endregion IMessageRequest Members

    /// <summary>
    /// A null argument gives false. Otherwise equality is left entirely to the base class.
    /// </summary>
    public bool Equals(GetFlowControlParametersRequest other) {
      if (other == null) return false;
      return base.Equals(other);
    }

    override public void Pack(System.IO.BinaryWriter writer) {
      base.Pack(writer);
    }

    override public void Unpack(System.IO.BinaryReader reader) {
      base.Unpack(reader);
    }

    override public int GetByteLength() {
      int ret = base.GetByteLength();
      return ret;
    }

    /// <summary>
    /// Clone returns a freshly constructed request and copies no field.
    /// </summary>
    public GetFlowControlParametersRequest Clone() {
      GetFlowControlParametersRequest ret = new GetFlowControlParametersRequest();
      return ret;
    }

    Object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// The Set response is returned with default contents because nothing is copied from this
    /// request. The descriptor's request converter uses this method.
    /// </summary>
    public SetFlowControlParametersResponse ToSetResponse() {
      SetFlowControlParametersResponse ret = new SetFlowControlParametersResponse();
      return ret;
    }
  }
  #endregion Api

  #pragma warning restore 1591
}
