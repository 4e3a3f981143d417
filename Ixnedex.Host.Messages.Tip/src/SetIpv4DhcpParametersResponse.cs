/*
 * Represents the reply to message 501, which carries no data. Pack and Unpack leave the stream
 * untouched, GetByteLength is 0, any two non-null instances are equal, and Clone and ToGetRequest
 * return new objects with nothing to copy.
 */
using System;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public sealed class SetIpv4DhcpParametersResponse
  
 : PackableBase, IMessageResponse, ICloneable, IEquatable<SetIpv4DhcpParametersResponse>
  {
    public SetIpv4DhcpParametersResponse()
    {
    }
  
    UInt16 IMessagePart.MessageID { get { return (UInt16)501; } }

    /// <summary>
    /// With no fields to compare, only a null other makes this false.
    /// </summary>
    public Boolean Equals(SetIpv4DhcpParametersResponse other)
    {
      if (other == null) { return false; }
      return true;
    }
 
    public override void Pack(BinaryWriter writer)
    {
    }

    public override void Unpack(BinaryReader reader)
    {
    }
    
    public Int32 GetByteLength()
    {
      Int32 byteLength = 0;
      return byteLength;
    }
  
    public SetIpv4DhcpParametersResponse Clone()
    {
      SetIpv4DhcpParametersResponse clone = new SetIpv4DhcpParametersResponse();
      return clone;
    }
    Object ICloneable.Clone() { return this.Clone(); }

    public GetIpv4DhcpParametersRequest ToGetRequest()
    {
      GetIpv4DhcpParametersRequest getRequest = new GetIpv4DhcpParametersRequest();
      return getRequest;
    }
  }
}
