using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// FirmwareRestartRequest
  /// </summary>
  public sealed partial class FirmwareRestartRequest : PackableBase, IMessageRequest, IEquatable<FirmwareRestartRequest>
  {
    /// <summary>
    /// Takes no arguments because the request carries no payload fields; only its message ID
    /// identifies it.
    /// </summary>
    public FirmwareRestartRequest()
    {

    }

    #region IMessagePart Members
    ushort IMessagePart.MessageID
    {
      // Must stay equal to FirmwareRestartResponse and FirmwareRestartDescriptor's MessageID
      // (329), or request, response and descriptor would no longer pair up.
      get { return 329; }
    }
    #endregion

    #region ICloneable Members
    /// <summary>
    /// Gets a deep copy of the FirmwareRestartRequest
    /// </summary>
    public new FirmwareRestartRequest Clone()
    {
      // With no fields to copy, a fresh instance is already a complete copy.
      FirmwareRestartRequest retVal = new FirmwareRestartRequest();
      return retVal;
    }

    /// <summary>
    /// The explicit ICloneable form hands back the typed Clone so both paths give the same result.
    /// </summary>
    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
  /// <summary>
  /// FirmwareRestartRequest Extensions
  /// </summary>
  public sealed partial class FirmwareRestartRequest : PackableBase, IMessageRequest, IEquatable<FirmwareRestartRequest>
  {
    /// <summary>
    /// Sends the request using the provided OLTCommunication object.
    /// </summary>
    /// <param name="olt">The OLTCommunication object to use to send the request.</param>
    /// <returns>The result of the send operation.</returns>
    public SendResult Send(OltCommunication olt)
    {
      // A new, empty response object is passed for the terminal's reply to be read into.
      return new SendResult(olt.Send(this, new FirmwareRestartResponse()));
    }

    /// <summary>
    /// Sends the request using the provided OLTCommunication object and timeout value.
    /// </summary>
    /// <param name="olt">The OLTCommunication object to use to send the request.</param>
    /// <param name="timeout">The amount of time to wait for the response before giving up.</param>
    /// <returns>The result of the send operation.</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      // Same as the plain overload, but gives up once the TimeSpan has passed.
      return new SendResult(olt.Send(this, new FirmwareRestartResponse(), timeout));
    }

    /// <summary>
    /// Sends the request using the provided OLTCommunication object and timeout value in milliseconds.
    /// </summary>
    /// <param name="olt">The OLTCommunication object to use to send the request.</param>
    /// <param name="timeoutMs">The amount of time in milliseconds to wait for the response before giving up.</param>
    /// <returns>The result of the send operation.</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      // Same as the TimeSpan overload, with the timeout given in milliseconds.
      return new SendResult(olt.Send(this, new FirmwareRestartResponse(), timeoutMs));
    }

    /// <summary>
    /// Encapsulates the result of an OLT call
    /// </summary>
    public sealed class SendResult : SendMessageResponse
    {
      /// <summary>
      /// Wraps the framework result so Request and Response come back as the firmware-restart
      /// types.
      /// </summary>
      internal SendResult(SendMessageResponse result) : base(result)
      {
        // Empty on purpose: this message has no ID fields, so a successful reply has nothing to
        // compare against the request.
        if (IsSuccess)
        {
        }
      }

      /// <summary>
      /// The request sent during this operation
      /// </summary>
      public new FirmwareRestartRequest Request { get { return (FirmwareRestartRequest)base.Request; } }

      /// <summary>
      /// The response received during this operation, or null if the send failed
      /// </summary>
      public new FirmwareRestartResponse Response { get { return (FirmwareRestartResponse)base.Response; } }
    }
  }
  /// <summary>
  /// FirmwareRestartRequest
  /// </summary>
  public sealed partial class FirmwareRestartRequest : PackableBase, IMessageRequest, IEquatable<FirmwareRestartRequest>
  {
    #region IEquatable<FirmwareRestartRequest> Members

    /// <summary>
    /// Determines if two FirmwareRestartRequest objects are equal.
    /// </summary>
    /// <param name="other">The other object.</param>
    /// <returns>true if equal, false otherwise.</returns>
    public bool Equals(FirmwareRestartRequest other)
    {
      // Null is never equal; any two non-null instances are, since there are no fields to compare.
      if (other == null)
        return false;

      return true;
    }
    #endregion
  }
  /// <summary>
  /// FirmwareRestartRequest
  /// </summary>
  public sealed partial class FirmwareRestartRequest : PackableBase, IMessageRequest, IEquatable<FirmwareRestartRequest>
  {
    #region IBytePackable Members
    /// <summary>
    /// Writes the message to binary form.
    /// </summary>
    /// <param name="writer">BinaryWriter to write octets to.</param>
    public override void Pack(BinaryWriter writer)
    {
    }

    /// <summary>
    /// Reads the message from its binary form.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
    }
    #endregion
  }
  /// <summary>
  /// FirmwareRestartRequest
  /// </summary>
  public sealed partial class FirmwareRestartRequest : PackableBase, IMessageRequest, IEquatable<FirmwareRestartRequest>
  {
    #region IHasByteLength Members
    /// <summary>
    /// Gets the length of the packed structure in bytes.
    /// </summary>
    public int GetByteLength()
    {
      // Zero bytes, matching the empty Pack and Unpack: the message is only its ID.
      int retVal = 0;

      return retVal;
    }
    #endregion
  }
}
