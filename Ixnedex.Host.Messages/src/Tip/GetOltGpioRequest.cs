using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Get OLT GPIO state request
  /// </summary>
  public class GetOltGpioRequest : GetOltGpioRequestBase, IMessageRequest, IEquatable<GetOltGpioRequest>
  {
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltGpioRequest()
      : base()
    {
    }

    /// <summary>
    /// Constructs a new instance
    /// </summary>
    /// <param name="pinIdx">Pin index</param>
    public GetOltGpioRequest(Byte pinIdx)
      : this()
    {
      // PinIdx identifies the pin being queried, and SendResult checks that the response echoes it
      // back.
      this.PinIdx = pinIdx;
    }

    UInt16 IMessagePart.MessageID
    {
      // This message uses ID 0x0048.
      get { return 0x0048; }
    }

    /// <summary>
    /// Upon sending a message, these values provide the response and further status details.
    /// </summary>
    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // The ID check runs only on success, because a failed send may carry no usable response.
        if (this.IsSuccess)
        {
          // A response for a different pin is rejected by throwing inside the constructor, so no
          // result object is ever returned for it.
          if (!this.Request.PinIdx.Equals(this.Response.PinIdx))
          {
            throw new IDFieldMismatchException(String.Format("ID field mismatch! PinIdx value was {0}, is now {1}", this.Request.PinIdx, this.Response.PinIdx));
          }
        }
      }

      /// <summary>
      /// The request instance
      /// </summary>
      new public GetOltGpioRequest Request
      {
        get { return (GetOltGpioRequest)base.Request; }
      }

      /// <summary>
      /// The response instance
      /// </summary>
      new public GetOltGpioResponse Response
      {
        get { return (GetOltGpioResponse)base.Response; }
      }
    }

    /// <summary>
    /// Sends the default message to the remote device with the default timeout and returns a result instance
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <returns>Result</returns>
    public new SendResult TrySend(OltCommunication olt)
    {
      // Because the pin check runs in the SendResult constructor, even TrySend throws on a pin
      // mismatch.
      return new SendResult(olt.Send(this, new GetOltGpioResponse()));
    }

    /// <summary>
    /// Sends the default message to the remote device with the default timeout, and throws exceptions on errors.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <returns>Result</returns>
    public new SendResult Send(OltCommunication olt)
    {
      SendResult rslt = TrySend(olt);
      rslt.ThrowErrorExceptions();
      return rslt;
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout, and returns a result instance.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeout">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetOltGpioResponse(), timeout));
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout, and throws exceptions on errors.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeout">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult rslt = TrySend(olt, timeout);
      rslt.ThrowErrorExceptions();
      return rslt;
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout in milliseconds, and returns a result instance.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeoutMs">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetOltGpioResponse(), timeoutMs));
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout in milliseconds, and throws exceptions on errors.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeoutMs">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      SendResult rslt = TrySend(olt, timeoutMs);
      rslt.ThrowErrorExceptions();
      return rslt;
    }

    /// <summary>
    /// Determines wether this instance is equal to another instance
    /// </summary>
    /// <param name="other">Other instance</param>
    /// <returns>True of equal, false otherwise</returns>
    public bool Equals(GetOltGpioRequest other)
    {
      if (other == null) return false;
      if (!base.Equals(other)) return false;

      return true;
    }

    /// <summary>
    /// Packs the object binary format
    /// </summary>
    /// <param name="writer">Binary writer</param>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    /// <summary>
    /// Unpacks the object binary format
    /// </summary>
    /// <param name="reader">Binary reader</param>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    /// <summary>
    /// Returns the byte length of this instance
    /// </summary>
    /// <returns>Byte length</returns>
    public override Int32 GetByteLength()
    {
      var length = base.GetByteLength();
      return length;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    public new GetOltGpioRequest Clone()
    {
      GetOltGpioRequest clone = new GetOltGpioRequest();
      // PinIdx is copied because it is the request's only identifying value.
      clone.PinIdx = this.PinIdx;
      return clone;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Determines an appropriate set response for this message
    /// </summary>
    /// <returns>Set/device response</returns>
    public SetOltGpioResponse ToSetResponse()
    {
      SetOltGpioResponse newMessage = new SetOltGpioResponse();
      // The set response keeps the same pin index so it matches the pin that was queried.
      newMessage.PinIdx = this.PinIdx;
      return newMessage;
    }
  }
}
