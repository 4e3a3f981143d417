/*
 * Sets the key-exchange timer for one link, identified by its MAC address, as message 231. The
 * request reuses the Get response base for its TargetLink and Timer fields, so Pack, Unpack and
 * GetByteLength only delegate to that base. Each send overload pairs the request with a fresh,
 * empty response for the OLT connection to fill. The outcome is wrapped in SendResult, which
 * checks that the reply names the same link. The Send forms then raise any errors the result
 * carries.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Threading;

using OltCommunicationLib;

using Ixnedex.Host.MessageAbstractions;
using Ixnedex.Host.MessageConversion;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageMetadata;
using Ixnedex.Host.MessageSerialization;
using Ixnedex.Host.MessageUtilities;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  // Message
  public class SetTelbezoLinkKeyExchangeTimerRequest
  : GetTelbezoLinkKeyExchangeTimerResponseBase, IMessageRequest, IEquatable<SetTelbezoLinkKeyExchangeTimerRequest>
  {
    // Default constructor
    public SetTelbezoLinkKeyExchangeTimerRequest(
    )

    {
      
    }

    // Non-default constructor
    public SetTelbezoLinkKeyExchangeTimerRequest(
      MacAddress targetLink,
      ushort timer)
    :this()
    {
      TargetLink = targetLink;
      Timer = timer;
    }

    // MessageID
    ushort IMessagePart.MessageID{get{return 231;}}

    // TrySend/Send
    public SendResult TrySend(OltCommunication olt)
    {
      // A new empty response is handed to the connection to unpack the reply into; this overload
      // passes no timeout.
      return new SendResult(olt.Send(this, new SetTelbezoLinkKeyExchangeTimerResponse()));
    }
    public SendResult Send(OltCommunication olt)
    {
      SendResult result = TrySend(olt);
      // Unlike TrySend, errors carried in the result are raised as exceptions here.
      result.ThrowErrorExceptions();
      return result;
    }
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetTelbezoLinkKeyExchangeTimerResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetTelbezoLinkKeyExchangeTimerResponse(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }

    // Methods
    public bool Equals(SetTelbezoLinkKeyExchangeTimerRequest other)
    {
      if ((object)other == null) return false;
      // This class declares no fields of its own, so equality is left entirely to the base.
      return base.Equals(other);
    }

    // SendResult
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
      : base(result)
      {
        if (IsSuccess)
        {
          // Checked only on success: a reply naming a different MAC address does not answer this
          // request, so IDFieldMismatchException is thrown from the constructor, even when the
          // caller used TrySend.
          if (!Request.TargetLink.Equals(Response.TargetLink))
          {
            throw new IDFieldMismatchException(String.Format(
              "ID field mismatch! TargetLink value was {0}, is now {1}",
              Request.TargetLink, Response.TargetLink));
          }
        }
      }
      /// <summary>
      /// These narrowing casts hold because every TrySend overload builds the result from this
      /// request and a SetTelbezoLinkKeyExchangeTimerResponse.
      /// </summary>
      public new SetTelbezoLinkKeyExchangeTimerRequest Request{get{return (SetTelbezoLinkKeyExchangeTimerRequest)base.Request;}}
      public new SetTelbezoLinkKeyExchangeTimerResponse Response{get{return (SetTelbezoLinkKeyExchangeTimerResponse)base.Response;}}
    }


    // Packing
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    // Unpacking
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    // GetByteLength
    public override int GetByteLength()
    {
      int total = base.GetByteLength();
      return total;
    }

    // Structure
    public SetTelbezoLinkKeyExchangeTimerRequest Clone()
    {
      SetTelbezoLinkKeyExchangeTimerRequest value = new SetTelbezoLinkKeyExchangeTimerRequest();
      // TargetLink is cloned so the copy does not share the MacAddress instance; Timer is a ushort
      // and copies by value.
      value.TargetLink = TargetLink.Clone();
      value.Timer = Timer;
      return value;
    }
    object ICloneable.Clone()
    {
      return Clone();
    }

    // ToGetResponse
    public GetTelbezoLinkKeyExchangeTimerResponse ToGetResponse()
    {
      GetTelbezoLinkKeyExchangeTimerResponse message = new GetTelbezoLinkKeyExchangeTimerResponse();
      // Builds the Get response that reports this link with this timer; the descriptor's converter
      // to message 230 calls this.
      message.TargetLink = TargetLink.Clone();
      message.Timer = Timer;
      return message;
    }
  }
}
