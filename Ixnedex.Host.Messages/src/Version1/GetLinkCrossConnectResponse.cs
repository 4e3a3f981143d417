using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Get Link Cross Connect upstream response
  /// </summary>
  public class GetLinkCrossConnectResponse : AddLinkCrossConnectRequestBase, 
       IMessageResponse, 
       IEquatable<GetLinkCrossConnectResponse>, ICloneable
  {
    #region IMessageResponse Members
    /// <summary>
    /// Default constructor
    /// </summary>
    public GetLinkCrossConnectResponse()
    {
    }

    /// <summary>
    /// Same ID (63) as GetLinkCrossConnectRequest and its descriptor.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get { return 63; }
    }

    #endregion
    
    #region Equality members

    /// <summary>
    /// Test this structure for equality with another instance 
    /// of <see cref="GetLinkCrossConnectResponse"/>
    /// </summary>
    /// <param name="other">Instance to compare for equality</param>
    /// <returns>true if equal</returns>
    public bool Equals(GetLinkCrossConnectResponse other)
    {
      if(object.ReferenceEquals(other, null))
      {
        return false;
      }
      // The base compares both links and the HasCrossConnected flag.
      return(base.Equals(other));
    }

    #endregion
    
    #region IPackable, Unpack Members
    /// <summary>
    /// Pack this structure into a binary writer instance
    /// </summary>
    /// <param name="writer">Instance to be actually packed</param>
    public override void Pack(BinaryWriter writer)
    {
      // The layout is the base layout: TargetLink, then CrossConnected only when HasCrossConnected
      // is true.
      base.Pack(writer);
    }
    /// <summary>
    /// Unpack the contents of the byte reader into this structure
    /// </summary>
    /// <param name="reader">Reader to unpack from</param>
    public override void Unpack(BinaryReader reader)
    {
      // The base infers HasCrossConnected from the bytes left after TargetLink.
      base.Unpack(reader);
    }
    #endregion 
    
    #region IHasByteLength Members
    /// <summary>
    /// Get the number of raw bytes needed to represent this structure
    /// after it is packed
    /// </summary>
    /// <returns>Number of bytes required</returns>
    public override int GetByteLength()
    {
      int length = base.GetByteLength();
      return(length);
    }
    #endregion 

    #region ICloneable Members

    /// <summary>
    /// Create an identical copy of this structure
    /// </summary>
    /// <returns>New structure instance with field values identical to this one</returns>
    public GetLinkCrossConnectResponse Clone()
    {
      GetLinkCrossConnectResponse result = new GetLinkCrossConnectResponse();
      // Links are cloned, so the copy shares no LogLink instances with the original.
      result.TargetLink = this.TargetLink.Clone(); 
      result.CrossConnected = this.CrossConnected.Clone(); 
      // The flag is copied as well. Without it, a reply unpacked without CrossConnected would
      // clone into one that packs 20 bytes.
      result.HasCrossConnected = this.HasCrossConnected;
      return(result);
    }

    object ICloneable.Clone()
    {
      return(this.Clone());
    }

    #endregion
    #region IMessageResponse Members
    /// <summary>
    /// Creates a new request message of the specified type
    /// This method can be called to create a new request message using
    /// the field values of this message type that apply to the target type
    /// </summary>
    /// <returns>Request type object</returns>
    public AddLinkCrossConnectRequest ToAddRequest()
    {
      AddLinkCrossConnectRequest result = new AddLinkCrossConnectRequest();
      // Links are cloned into the new request. HasCrossConnected is not copied; the new request
      // keeps its own default.
      result.TargetLink = this.TargetLink.Clone();
      result.CrossConnected = this.CrossConnected.Clone();
      
      return result;
    }

    
    /// <summary>
    /// Creates a new request message of the specified type
    /// This method can be called to create a new request message using
    /// the field values of this message type that apply to the target type
    /// </summary>
    /// <returns>Request type object</returns>
    public DeleteLinkCrossConnectRequest ToDeleteRequest()
    {
      DeleteLinkCrossConnectRequest result = new DeleteLinkCrossConnectRequest();
      // As in ToAddRequest, both links are cloned and the presence flag is not carried over.
      result.TargetLink = this.TargetLink.Clone();
      result.CrossConnected = this.CrossConnected.Clone();
      
      return result;
    }

    #endregion

}}
