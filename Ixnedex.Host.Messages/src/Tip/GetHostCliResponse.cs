#region
using System;
using Ixnedex.Host.MessageFramework;
#endregion

/* Generated code, do not modify! */
namespace Ixnedex.Host.Messages.Tip 
{
  /// <summary>
  /// Receive a GetHostCliResponse as a response to a GetHostCliRequest
  /// </summary>
  public class GetHostCliResponse : GetHostCliResponseBase, IMessageResponse, System.ICloneable, IEquatable<GetHostCliResponse>
  {
    
    /// <summary>
    /// Create a new GetHostCliResponse with default parameters
    /// </summary>
    public GetHostCliResponse()
    : base()
    {
    }

    /// <summary>
    /// The ID must match the request's 0x282 for the pair to go together.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 0x282; } }

    /// <summary>
    /// Indicates whether this object is equal to another GetHostCliResponse object
    /// </summary>
    /// <param name="other">Another GetHostCliResponse object to compare to</param>
    /// <returns>True if the objects are equal, false otherwise</returns>
    public bool Equals(GetHostCliResponse other)
    {
      if (other == null)
        return false;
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
    public GetHostCliResponse Clone()
    {
      var ret = new GetHostCliResponse();
      // Enable is the only field copied, so it is the only field this clone carries.
      ret.Enable = this.Enable;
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
    /// <returns>A SetHostCliRequest object with the same parameters as this object</returns>
    public SetHostCliRequest ToSetRequest()
    {
      var ret = new SetHostCliRequest();
      // Copying Enable means the state just read can be sent back unchanged.
      ret.Enable = this.Enable;
      return ret;
    }
  }
}
