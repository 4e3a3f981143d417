using System;
using System.IO;

using OltCommunicationLib;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
  /// <summary>
  /// Request for a target's static layer-3 entries. The body is only the 6-byte target MAC address,
  /// and the message ID 176 is shared with GetL3StaticEntriesResponse.
  /// </summary>
  public class GetL3StaticEntriesRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetL3StaticEntriesRequest> {

    public class SendResult : SendMessageResponse {

      internal SendResult(SendMessageResponse result)
        : base(result) {
        // The reply must echo the requested target. On a successful exchange a different target
        // throws, so a reply meant for another link is never handed back as this one's.
        if(IsSuccess && (! Request.Target.Equals(Response.Target))) {
          throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
        }
      }

      public new GetL3StaticEntriesRequest Request {
        get {
          return (GetL3StaticEntriesRequest)base.Request;
        }
      }

      public new GetL3StaticEntriesResponse Response {
        get {
          return (GetL3StaticEntriesResponse)base.Response;
        }
      }

    } // END public class SendResult : SendMessageResponse {



    private
    MacAddress
    target;


    public GetL3StaticEntriesRequest()
      : base() {
      target = new MacAddress();
    }


    public GetL3StaticEntriesRequest(MacAddress target)
      : this() {
      Target = target;
    }

    public MacAddress Target {
      get {
        return target;
      }
      set {
        // Setting the current value returns early, so no change event is raised. This test runs
        // before the null check.
        if(value == Target) {
          return;
        }
        if(value == null) {
          throw new ArgumentNullException();
        }
        target = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
      }
    }

    /// <summary>
    /// Must match the response and the descriptor, which both use 176.
    /// </summary>
    ushort IMessagePart.MessageID {
      get {
        return 176;
      }
    }



    /**
    *   Sends the request using the default timeout on the OltCommunication
    */
    public SendResult TrySend(OltCommunication olt) {
      // TrySend returns the result even on failure. The Send overloads call ThrowErrorExceptions
      // on that result.
      return new SendResult(
        olt.Send(this, new GetL3StaticEntriesResponse()));
    }

    /**
    *   Sends the request using the default timeout on the OltCommunication.
    *   Throws a SendMessageFailureException if the exchange fails
    */
    public SendResult Send(OltCommunication olt) {
      SendResult rtnVal = TrySend(olt);
      rtnVal.ThrowErrorExceptions();
      return rtnVal;
    }

    /**
    *   Sends the request using the specified timeout
    */
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
      return new SendResult(
        olt.Send(this, new GetL3StaticEntriesResponse(), timeout));
    }

    /**
    *   Sends the request using the specified timeout.
    *   Throws a SendMessageFailureException if the exchange fails.
    */
    public SendResult Send(OltCommunication olt, TimeSpan timeout) {
      SendResult rtnVal = TrySend(olt, timeout);
      rtnVal.ThrowErrorExceptions();
      return rtnVal;
    }

    /**
    *   Sends the request using the specified timeout
    */
    public SendResult TrySend(OltCommunication olt, int timeoutMs) {
      return new SendResult(
        olt.Send(this, new GetL3StaticEntriesResponse(), timeoutMs));
    }

    /**
    *   Sends the request using the specified timeout.
    *   Throws a SendMessageFailureException if the exchange fails.
    */
    public SendResult Send(OltCommunication olt, int timeoutMs) {
      SendResult rtnVal = TrySend(olt, timeoutMs);
      rtnVal.ThrowErrorExceptions();
      return rtnVal;
    }


    public bool Equals(GetL3StaticEntriesRequest other) {
      if(other == null) {
        return false;
      }
      if(! (Target.Equals(other.Target))) {
        return false;
      }
      return true;
    }

    public override void Pack(BinaryWriter writer) {

      // Wire layout: the 6-byte target, then nothing else.
      Target.Pack(writer);  // value type is MacAddress, packs as 6 bytes


    }

    public override void Unpack(BinaryReader reader) {

      try {
        // Any read failure is rethrown as MessageUnpackException naming "Target", and the original
        // exception is dropped.
        Target.Unpack(reader);
      }
      catch(Exception) {
        throw new MessageUnpackException("Target");
      }


    } // END public override void Unpack( BinaryReader reader ) {

    public virtual int GetByteLength() {
      int rslt = 0;
      // Must stay in step with Pack.
      rslt += 6; //Target: MacAddress 
      return rslt;
    }

    public new GetL3StaticEntriesRequest Clone() {
      GetL3StaticEntriesRequest rtnVal = new GetL3StaticEntriesRequest();
      // The target is cloned so the copy does not share the MacAddress instance with this request.
      rtnVal.Target = Target.Clone();
      return rtnVal;
    }

    object ICloneable.Clone() {
      return Clone();
    }

  }
}
