#region Using Directives

using System;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Message used to retrieve the ONU rules advanced
  /// </summary>
  [Serializable]
  [XmlType(IncludeInSchema=false)]
  public class GetOnuRulesAdvancedRequest : GetOnuRulesAdvancedRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuRulesAdvancedRequest>
  {

    #region Constructors
    /// <summary>
    /// Initialize an instance with default values
    /// </summary>
    public GetOnuRulesAdvancedRequest() {}
    /// <summary>
    /// Initialize an instance with the specified values
    /// </summary>
    /// <param name="onuPort">ONU port to which the rules apply</param>
    public GetOnuRulesAdvancedRequest(PortLabel onuPort) : base(onuPort) {
    }
    #endregion

    #region IMessage Members
    /// <summary>
    /// The unique identifier for messages of this subtype
    /// </summary>
    ushort IMessagePart.MessageID {
      // Must match the ID of the response and of the descriptor, 182. Send pairs the two by this
      // value.
      get { return 182; }
    }
    #endregion // IMessage Members

    #region Send
    /// <summary>
    /// Send this request to the OLT and wait for the response
    /// </summary>
    /// <param name="olt">The OLT to send the message to</param>
    /// <returns>The result of the send attempt</returns>
    /// <remarks>This method waits for a response from the OLT</remarks>
    public SendResult TrySend(OltCommunication olt)
    {
      // A new empty response is passed in for the reply to be unpacked into.
      return new SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse()));
    }

    /// <summary>
    /// Send this message to the OLT
    /// </summary>
    /// <param name="olt">The OLT to send the message to</param>
    /// <returns>The result of the send attempt</returns>
    /// <remarks>This method throws exceptions on errors</remarks>
    /// <exception cref="OltCommunicationLib.OltException">Thrown when an error occurs. MessageID lists the error code</exception>
    public SendResult Send(OltCommunication olt)
    {
      // Same as TrySend, but error results are raised as exceptions instead of being returned.
      var retVal = TrySend(olt);
      retVal.ThrowErrorExceptions();
      return retVal;
    }

    /// <summary>
    /// Send this request to the OLT and wait for the response
    /// </summary>
    /// <param name="olt">The OLT to send the message to</param>
    /// <param name="timeout">The maximum amount of time to wait for a response</param>
    /// <returns>The result of the send attempt</returns>
    /// <remarks>This method waits for a response from the OLT</remarks>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse(), timeout));
    }

    /// <summary>
    /// Send this message to the OLT
    /// </summary>
    /// <param name="olt">The OLT to send the message to</param>
    /// <param name="timeout">The maximum amount of time to wait for a response</param>
    /// <returns>The result of the send attempt</returns>
    /// <remarks>This method throws exceptions on errors</remarks>
    /// <exception cref="OltCommunicationLib.OltException">Thrown when an error occurs. MessageID lists the error code</exception>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      var retVal = TrySend(olt, timeout);
      retVal.ThrowErrorExceptions();
      return retVal;
    }

    /// <summary>
    /// Send this request to the OLT and wait for the response
    /// </summary>
    /// <param name="olt">The OLT to send the message to</param>
    /// <param name="timeoutMs">The maximum amount of time in milliseconds to wait for a response</param>
    /// <returns>The result of the send attempt</returns>
    /// <remarks>This method waits for a response from the OLT</remarks>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse(), timeoutMs));
    }

    /// <summary>
    /// Send this message to the OLT
    /// </summary>
    /// <param name="olt">The OLT to send the message to</param>
    /// <param name="timeoutMs">The maximum amount of time in milliseconds to wait for a response</param>
    /// <returns>The result of the send attempt</returns>
    /// <remarks>This method throws exceptions on errors</remarks>
    /// <exception cref="OltCommunicationLib.OltException">Thrown when an error occurs. MessageID lists the error code</exception>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      var retVal = TrySend(olt, timeoutMs);
      retVal.ThrowErrorExceptions();
      return retVal;
    }
    #endregion // Send

    #region SendResult Class
		/// <summary>
		/// The Result of a Send Attempt
		/// </summary>
    public class SendResult : OltCommunicationLib.SendMessageResponse
    {
      /// <summary>
      /// Initialize a message subclass by copying the base property
      /// </summary>
      /// <param name="result">The base result object to copy</param>
      /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Thrown when the ID fields don't match the request</exception>
      internal SendResult(SendMessageResponse result) : base(result)
      {
        // The reply must echo the port that was asked for. A successful reply for a different port
        // throws here, so it is never handed on as if it matched.
        if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort)) {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "OnuPort", Request.OnuPort, Response.OnuPort));
        }
      }

      /// <summary>
      /// The outgoing request associated with this instance
      /// </summary>
      new public GetOnuRulesAdvancedRequest Request {
        // The cast holds because TrySend always passes this request type.
        get { return (GetOnuRulesAdvancedRequest)base.Request; }
      }

      /// <summary>
      /// The incoming response associated with this instance
      /// </summary>
      /// <remarks>This will be null if no response is received</remarks>
      new public GetOnuRulesAdvancedResponse Response {
        // Null when no reply arrived, which is why the port check above runs only on success.
        get { return (GetOnuRulesAdvancedResponse)base.Response; }
      }
    }
    #endregion // SendResult Class

    #region Equality
    /// <summary>
    /// Determines whether the this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">The object to compare to the current object.</param>
    /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
    public bool Equals(GetOnuRulesAdvancedRequest other) {
      if (other == null) {
        return false;
      }
      return base.Equals(other);
    }
    #endregion // Equality

    #region Byte Packing/Unpacking
    /// <summary>
    /// Pack this instance into a byte array
    /// </summary>
    /// <param name="writer">Byte writer to write to</param>
    public override void Pack(BinaryWriter writer) {
      base.Pack(writer);
    }

    /// <summary>
    /// Unpack bytes from the reader into this instance
    /// </summary>
    /// <param name="reader">Byte reader to read from</param>
    public override void Unpack(BinaryReader reader) {
      base.Unpack(reader);
    }

    /// <summary>
    /// Total length in bytes of a packed instance of this packable object
    /// </summary>
    /// <returns>The total bytes needed to pack this instance into a byte array</returns>
    public override int GetByteLength() {
      int retVal = base.GetByteLength();
      return retVal;
    }
    #endregion // Byte Packing/Unpacking

    #region ICloneable Members

    /// <summary>
    /// Create a new object that is a copy of the current instance
    /// </summary>
    /// <returns>A new object that is a copy of this instance</returns>
    public new GetOnuRulesAdvancedRequest Clone()
    {
      GetOnuRulesAdvancedRequest clone = new GetOnuRulesAdvancedRequest();
      // Clones the port so the copy and the original do not share a mutable label.
      clone.OnuPort = this.OnuPort.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    #endregion // ICloneable Members

    #region Response Conversions

    /// <summary>
    /// Convert the current instance into a Set ONU Rules Advanced Response instance
    /// </summary>
    /// <returns>An instance of the response type</returns>
    public SetOnuRulesAdvancedResponse ToSetResponse()
    {
      // Carries only the port across. The request has no flags or rules to copy.
      SetOnuRulesAdvancedResponse retVal = new SetOnuRulesAdvancedResponse();
      retVal.OnuPort = this.OnuPort.Clone();
      return retVal;
    }
    /// <summary>
    /// Convert the current instance into a Delete ONU Rules Advanced Response instance
    /// </summary>
    /// <returns>An instance of the response type</returns>
    public DeleteOnuRulesAdvancedResponse ToDeleteResponse()
    {
      DeleteOnuRulesAdvancedResponse retVal = new DeleteOnuRulesAdvancedResponse();
      retVal.OnuPort = this.OnuPort.Clone();
      return retVal;
    }
    #endregion // Response Conversions
  }
}
