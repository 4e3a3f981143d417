#region
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion

/* Generated code, do not modify! */
namespace Ixnedex.Host.Messages.Tip 
{
  /// <summary>
  /// Receive a GetFecConfigurationResponse as a response to a GetFecConfigurationRequest
  /// </summary>
  public class GetFecConfigurationResponse : GetFecConfigurationResponseBase, IMessageResponse, System.ICloneable, IEquatable<GetFecConfigurationResponse>
  {
    /// <summary>
    /// Create a new GetFecConfigurationResponse with default parameters
    /// </summary>
    public GetFecConfigurationResponse()
    : base()
    {
    }

    /// <summary>
    /// The ID must match the request's 0x242 so the response is paired with it.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x242; } }

    /// <summary>
    /// Indicates whether this object is equal to another GetFecConfigurationResponse object
    /// </summary>
    /// <param name="other">Another GetFecConfigurationResponse object to compare to</param>
    /// <returns>True if the objects are equal, false otherwise</returns>
    public bool Equals(GetFecConfigurationResponse other)
    {
      if (other == null)
        return false;
      // Port and both error limits are compared by the base class.
      return (
        base.Equals(other)
        );
    }

    /// <summary>
    /// Serialize to bytes
    /// </summary>
    /// <param name="writer">A BinaryWriter object to write serialized bytes to</param>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    /// <summary>
    /// Deserialize from bytes
    /// </summary>
    /// <param name="reader">A BinaryReader object to read bytes from</param>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    /// <summary>
    /// Get the number of bytes required to serialize this object. Does not Base 64 encode the text.
    /// </summary>
    /// <returns>The number of bytes to serialize the object</returns>
    public override int GetByteLength()
    {
      var len = base.GetByteLength();
      return len;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    public GetFecConfigurationResponse Clone()
    {
      var ret = new GetFecConfigurationResponse();
      // Only the port needs cloning; the two error counts are copied as values.
      ret.EponPort = this.EponPort.Clone();
      ret.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
      ret.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
      return ret;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    object System.ICloneable.Clone()
    {
      return Clone();
    }
    /// <summary>
    /// Serializes the parameters of this object into a corresponding set request
    /// </summary>
    /// <returns>A SetFecConfigurationRequest object with the same parameters as this object</returns>
    public SetFecConfigurationRequest ToSetRequest()
    {
      var ret = new SetFecConfigurationRequest();
      // The port and both limits are carried over, so sending this request writes back the
      // configuration that was read.
      ret.EponPort = EponPort.Clone();
      ret.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
      ret.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
      return ret;
    }
  }
}
