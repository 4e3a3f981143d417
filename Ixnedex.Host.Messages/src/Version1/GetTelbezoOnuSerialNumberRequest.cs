/*
 * The request for message 235 carries only a target MAC address, and that address forms its whole
 * packed payload. The send overloads work like those of the other requests: a new
 * GetTelbezoOnuSerialNumberResponse is filled and wrapped in SendResult. SendResult's constructor
 * compares the MAC echoed in a successful response with the one sent. On a mismatch it throws
 * IDFieldMismatchException, so even TrySend can throw. Property changes raise PropertyChanged
 * through PackableNotifyBase.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;

  #pragma warning disable 1591

  #region Api
  public class GetTelbezoOnuSerialNumberRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuSerialNumberRequest> {

    /// <summary>
    /// Starting from a new MacAddress keeps TargetMac non-null, which Pack, Equals and Clone depend
    /// on.
    /// </summary>
    public GetTelbezoOnuSerialNumberRequest() {
      this.targetMac = new Utilities.MacAddress();
    }

    /// <summary>
    /// Assigning through the setter means a null address is rejected with ArgumentNullException.
    /// </summary>
    public GetTelbezoOnuSerialNumberRequest(Utilities.MacAddress targetMac) : this() {
      TargetMac = targetMac;
    }

    private Utilities.MacAddress targetMac;

    public Utilities.MacAddress TargetMac {
      get { return this.targetMac; }
      set {
        // An unchanged value returns early, so PropertyChanged is raised only for real changes.
        if (value == this.TargetMac) {
          return;
        }
        // Null is refused so that later calls such as TargetMac.Pack and TargetMac.Equals always
        // have an instance.
        if (value == null) {
          throw new ArgumentNullException();
        }
        this.targetMac = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
      }
    }

    #region IMessagePart Members

    UInt16 IMessagePart.MessageID {
      get { return 235; }
    }

    #endregion IMessagePart Members

    #region IMessageRequest Members

    public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
      return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse()));
    }

    public SendResult Send(OltCommunicationLib.OltCommunication olt) {
      SendResult ret = TrySend(olt);
      ret.ThrowErrorExceptions();
      return ret;
    }

    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
      return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse(), timeout));
    }

    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
      SendResult ret = TrySend(olt, timeout);
      ret.ThrowErrorExceptions();
      return ret;
    }

    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
      return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse(), timeoutMs));
    }

    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
      SendResult ret = TrySend(olt, timeoutMs);
      ret.ThrowErrorExceptions();
      return ret;
    }

    public class SendResult : SendMessageResponse {
      internal SendResult(SendMessageResponse result)
        : base(result) {
        // The check runs only when the send succeeded. For example, sending to one MAC and
        // receiving a reply that names a different MAC throws here, inside TrySend as well as
        // Send, before any result reaches the caller.
        if (this.IsSuccess && !Request.TargetMac.Equals(Response.TargetMac)) {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetMac value was {0}, is now {1}", Request.TargetMac, Response.TargetMac));
        }
      }

      new public GetTelbezoOnuSerialNumberRequest Request { get { return (GetTelbezoOnuSerialNumberRequest)base.Request; } }
      new public GetTelbezoOnuSerialNumberResponse Response { get { return (GetTelbezoOnuSerialNumberResponse)base.Response; } }
    }

    #endregion IMessageRequest Members

    public bool Equals(GetTelbezoOnuSerialNumberRequest other) {
      if (other == null) return false;
      // Only TargetMac decides equality, and a null argument gives false.
      return TargetMac.Equals(other.TargetMac);
    }

    override public void Pack(System.IO.BinaryWriter writer) {
      TargetMac.Pack(writer);
    }

    override public void Unpack(System.IO.BinaryReader reader) {
      // Any failure while reading is replaced by MessageUnpackException naming the field. The
      // bytes go into the existing MacAddress instance without using the setter, so no
      // PropertyChanged is raised.
      try { TargetMac.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetMac"); }
    }

    /// <summary>
    /// The length is a fixed 6 bytes for the MAC and must stay in step with what Pack writes.
    /// </summary>
    virtual public int GetByteLength() {
      int ret = 0;
      ret += 6;
      return ret;
    }

    public GetTelbezoOnuSerialNumberRequest Clone() {
      GetTelbezoOnuSerialNumberRequest ret = new GetTelbezoOnuSerialNumberRequest();
      // The address's own Clone is used, so the copy does not hold the same MacAddress reference
      // as the original.
      ret.TargetMac = TargetMac.Clone();
      return ret;
    }

    Object ICloneable.Clone() {
      return Clone();
    }

  }
  #endregion Api

  #pragma warning restore 1591
}
