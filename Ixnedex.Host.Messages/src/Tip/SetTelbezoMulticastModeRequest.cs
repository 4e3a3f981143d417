using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// The set request reuses the get response's body, the target plus the mode, so both messages
  /// share one wire layout.
  /// </summary>
  public class SetTelbezoMulticastModeRequest : GetTelbezoMulticastModeResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezoMulticastModeRequest>
  {
    #region Constructors
    public SetTelbezoMulticastModeRequest() { }

    public SetTelbezoMulticastModeRequest(MacAddress targetOnu, TelbezoOnuMulticastSwitchingMode mode)
      : this()
    {
      TargetOnu = targetOnu;
      Mode = mode;
    }
    #endregion

    #region Sending
    /// <summary>
    /// Must match the response's ID and the descriptor's 0x141, or replies will not pair with this
    /// request.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x141; } }

    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // A successful reply for a different ONU is treated as an error, so a response is never
        // credited to the wrong unit.
        if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
           Request.TargetOnu, Response.TargetOnu));
        }
      }

      public new SetTelbezoMulticastModeRequest Request { get { return (SetTelbezoMulticastModeRequest)base.Request; } }
      public new SetTelbezoMulticastModeResponse Response { get { return (SetTelbezoMulticastModeResponse)base.Response; } }
    }

    /// <summary>
    /// Send and return a result into which request data was inserted.
    /// </summary>
    /// <param name="olt">The olt communication manager.</param>
    /// <exception cref="ArgumentNullException">Thrown when olt is null</exception>
    public new SendResult TrySend(OltCommunication olt)
    {
      // A fresh response object is passed in for the framework to fill in from the reply.
      return new SendResult(olt.Send(this, new SetTelbezoMulticastModeResponse()));
    }

    /// <summary>
    /// Same as TrySend, but any error recorded in the result is thrown instead of returned.
    /// </summary>
    public new SendResult Send(OltCommunication olt)
    {
      SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Send and return a result into which request data was inserted.
    /// </summary>
    /// <param name="olt">The olt communication manager.</param>
    /// <param name="timeout">The length of time which should elapse between sending a request and the response timing out.</param>
    /// <exception cref="ArgumentNullException">Thrown when olt is null</exception>
    public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetTelbezoMulticastModeResponse(), timeout));
    }

    public new SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Send and return a result into which request data was inserted.
    /// </summary>
    /// <param name="olt">The olt communication manager.</param>
    /// <param name="timeoutMs">The length of time, in milliseconds, which should elapse between sending a request and the response timing out.</param>
    /// <exception cref="ArgumentNullException">Thrown when olt is null</exception>
    public new SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetTelbezoMulticastModeResponse(), timeoutMs));
    }

    public new SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    #endregion

    #region Equals
    public bool Equals(SetTelbezoMulticastModeRequest other)
    {
      if (other == null)
        return false;

      // Equality rests on the base fields, the target and the mode.
      return base.Equals(other);
    }
    #endregion

    #region Pack
    /// <summary>
    /// Writes the object to a BinaryWriter.
    /// </summary>
    /// <param name="writer">The BinaryWriter to put the data to.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="writer"/> is null.</exception>
    /// <exception cref="EndOfStreamException">
    /// Thrown when the end of the stream writer is currently writing to is reached before
    /// the object has been fully written., OR
    /// when the Response bit is set, but the Result bit is not, and the response message is too
    /// short to complete.
    /// </exception>
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }
    #endregion

    #region Unpack
    /// <summary>
    /// Populates an object by reading from a BinaryReader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
    /// <exception cref="MessageUnpackException">Thrown when a problem occurs while unpacking the object.</exception>
    /// <exception cref="EndOfStreamException">Thrown when the stream denoted by the BinaryReader has ended prior to the completion of the data.</exception>
    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }
    #endregion

    #region GetByteLength
    /// <summary>
    /// Returns the number of bytes required by this object.
    /// </summary>
    /// <returns>The number of bytes this object will occupy when packed.</returns>
    public override int GetByteLength()
    {
      int byteLength = base.GetByteLength();
      return byteLength;
    }
    #endregion

    #region Cloning
    public new SetTelbezoMulticastModeRequest Clone()
    {
      // The target address is copied so the clone does not share it with the original.
      var clone = new SetTelbezoMulticastModeRequest();
      
      clone.TargetOnu = TargetOnu.Clone();
      clone.Mode = Mode;
      return clone;
    }

    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "This is most appropriate here.")]
    object ICloneable.Clone() { return Clone(); }
    #endregion

    #region Convert
    /// <summary>
    /// Builds the get response this set implies, so the framework can show or store the result as
    /// if the mode had been read back as 0x140.
    /// </summary>
    public GetTelbezoMulticastModeResponse ToGetResponse()
    {
      var clone = new GetTelbezoMulticastModeResponse();

      clone.TargetOnu = TargetOnu.Clone();
      clone.Mode = Mode;
      return clone;
    }
    #endregion
  }
}
