/*
 * The response for message 14 holds the QueueSize, HighWm and LowLm values inherited from its base
 * class, and its wire format is handled entirely there. Clone copies the three values into a new
 * response. ToSetRequest copies the same three values into a Set request, which the descriptor's
 * response converter uses.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;

  #pragma warning disable 1591

  #region Api
  public class GetFlowControlParametersResponse : GetFlowControlParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetFlowControlParametersResponse> {

    public GetFlowControlParametersResponse()
      : base() {

    }

    #region IMessagePart Members

    /// <summary>
    /// This is the same id as the request, because request and response share message 14.
    /// </summary>
    UInt16 IMessagePart.MessageID {
      get { return 14; }
    }

    #endregion IMessagePart Members


    public bool Equals(GetFlowControlParametersResponse other) {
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
    /// All three values are UInt16, so assignment gives an independent copy.
    /// </summary>
    public GetFlowControlParametersResponse Clone() {
      GetFlowControlParametersResponse ret = new GetFlowControlParametersResponse();
      ret.QueueSize = QueueSize;
      ret.HighWm = HighWm;
      ret.LowLm = LowLm;
      return ret;
    }

    Object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// The values move one-for-one into the Set request. For example, QueueSize 512, HighWm 400 and
    /// LowLm 100 read here are sent unchanged by the resulting request.
    /// </summary>
    public SetFlowControlParametersRequest ToSetRequest() {
      SetFlowControlParametersRequest ret = new SetFlowControlParametersRequest();
      ret.QueueSize = QueueSize;
      ret.HighWm = HighWm;
      ret.LowLm = LowLm;
      return ret;
    }
  }
  #endregion Api

  #pragma warning restore 1591
}
