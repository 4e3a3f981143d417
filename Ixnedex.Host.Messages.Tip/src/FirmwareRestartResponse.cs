using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// FirmwareRestartResponse
  /// </summary>
  public sealed partial class FirmwareRestartResponse : PackableBase, IMessageResponse, IEquatable<FirmwareRestartResponse>
  {
    /// <summary>
    /// Takes no arguments because the reply carries no payload; receiving it is the whole answer.
    /// </summary>
    public FirmwareRestartResponse()
    {

    }

    #region IMessagePart Members
    ushort IMessagePart.MessageID
    {
      // Must match the request and descriptor ID (329) so the reply is paired with its request.
      get { return 329; }
    }
    #endregion

    #region ICloneable Members
    /// <summary>
    /// Gets a deep copy of the FirmwareRestartResponse
    /// </summary>
    public new FirmwareRestartResponse Clone()
    {
      // With no fields to copy, a new instance is a complete copy.
      FirmwareRestartResponse retVal = new FirmwareRestartResponse();
      return retVal;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
  /// <summary>
  /// FirmwareRestartResponse
  /// </summary>
  public sealed partial class FirmwareRestartResponse : PackableBase, IMessageResponse, IEquatable<FirmwareRestartResponse>
  {
    #region IEquatable<FirmwareRestartResponse> Members

    /// <summary>
    /// Determines if two FirmwareRestartResponse objects are equal.
    /// </summary>
    /// <param name="other">The other object.</param>
    /// <returns>true if equal, false otherwise.</returns>
    public bool Equals(FirmwareRestartResponse other)
    {
      // Null is never equal; any two non-null replies are equal because there is nothing to
      // compare.
      if (other == null)
        return false;

      return true;
    }
    #endregion
  }
  /// <summary>
  /// FirmwareRestartResponse
  /// </summary>
  public sealed partial class FirmwareRestartResponse : PackableBase, IMessageResponse, IEquatable<FirmwareRestartResponse>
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
  /// FirmwareRestartResponse
  /// </summary>
  public sealed partial class FirmwareRestartResponse : PackableBase, IMessageResponse, IEquatable<FirmwareRestartResponse>
  {
    #region IHasByteLength Members
    /// <summary>
    /// Gets the length of the packed structure in bytes.
    /// </summary>
    public int GetByteLength()
    {
      // Zero bytes, in line with the empty Pack and Unpack.
      int retVal = 0;

      return retVal;
    }
    #endregion
  }
}
