using System;
using System.IO;
using OltCommunicationLib;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
  /// <summary>
  /// Request for the option 82 data of one destination (message ID 502). Fields and packing live in
  /// the base class. The reply must echo the DestID.
  /// </summary>
  public class GetIpv4DhcpOption82DataForDestinationRequest : GetIpv4DhcpOption82DataForDestinationRequestBase, IMessageRequest, IEquatable<GetIpv4DhcpOption82DataForDestinationRequest> {

    public class SendResult : SendMessageResponse {

      internal SendResult(SendMessageResponse result)
        : base(result) {
        // A successful reply carrying a different DestID throws IDFieldMismatchException from the
        // constructor, so no result object is returned.
        if(IsSuccess) {
          if(! Request.DestID.Equals(Response.DestID)) {
            throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
          }
        }
      }

      public new GetIpv4DhcpOption82DataForDestinationRequest Request {
        get {
          return (GetIpv4DhcpOption82DataForDestinationRequest)base.Request;
        }
      }

      public new GetIpv4DhcpOption82DataForDestinationResponse Response {
        get {
          return (GetIpv4DhcpOption82DataForDestinationResponse)base.Response;
        }
      }

    } // END public class SendResult : SendMessageResponse {


    public GetIpv4DhcpOption82DataForDestinationRequest()
      : base() {
    }

    public GetIpv4DhcpOption82DataForDestinationRequest(ushort destID)
      : this() {
      DestID = destID;
    }

    /// <summary>
    /// Must match the response's ID of 502.
    /// </summary>
    ushort IMessagePart.MessageID {
      get {
        return 502;
      }
    }


    /**
    *   Sends the request using the default timeout on the OltCommunication
    */
    public SendResult TrySend(OltCommunication olt) {
      // Never throws on exchange failure. Callers must check IsSuccess or use Send.
      return new SendResult(
        olt.Send(this, new GetIpv4DhcpOption82DataForDestinationResponse()));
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
        olt.Send(this, new GetIpv4DhcpOption82DataForDestinationResponse(), timeout));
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
        olt.Send(this, new GetIpv4DhcpOption82DataForDestinationResponse(), timeoutMs));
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


    public bool Equals(GetIpv4DhcpOption82DataForDestinationRequest other) {
      if(other == null) {
        return false;
      }
      // Compares only through the base class. The null test keeps a null argument returning false.
      return base.Equals(other);
    }

    public override void Pack(BinaryWriter writer) {

      base.Pack(writer);

    }

    public override void Unpack(BinaryReader reader) {

      base.Unpack(reader);

    } // END public override void Unpack( BinaryReader reader ) {

    public override int GetByteLength() {
      int rslt = base.GetByteLength();
      return rslt;
    }

    public new GetIpv4DhcpOption82DataForDestinationRequest Clone() {
      GetIpv4DhcpOption82DataForDestinationRequest rtnVal = new GetIpv4DhcpOption82DataForDestinationRequest();
      // DestID is the only value copied, since this type exposes no other field here.
      rtnVal.DestID = DestID;
      return rtnVal;
    }

    object ICloneable.Clone() {
      return Clone();
    }


    /// <summary>
    /// Builds the matching set response with only the DestID filled in.
    /// </summary>
    public SetIpv4DhcpOption82DataForDestinationResponse ToSetResponse() {
      SetIpv4DhcpOption82DataForDestinationResponse rsp = new SetIpv4DhcpOption82DataForDestinationResponse();
      rsp.DestID = DestID;
      return rsp;
    }

  }
}
