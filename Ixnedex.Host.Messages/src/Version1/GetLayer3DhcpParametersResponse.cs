using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Response to a request for current layer 3 and DHCP settings
  /// </summary>
  public class GetLayer3DhcpParametersResponse : GetLayer3DhcpParametersResponseBase, 
       IMessageResponse, 
       IEquatable<GetLayer3DhcpParametersResponse>, ICloneable
  {
    #region IMessageResponse Members
    /// <summary>
    /// Default constructor
    /// </summary>
    public GetLayer3DhcpParametersResponse()
    {
    }

    /// <summary>
    /// Same ID (166) as GetLayer3DhcpParametersRequest and the descriptor.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get { return 166; }
    }

    #endregion
    
    #region Equality members

    /// <summary>
    /// Test this structure for equality with another instance 
    /// of <see cref="GetLayer3DhcpParametersResponse"/>
    /// </summary>
    /// <param name="other">Instance to compare for equality</param>
    /// <returns>true if equal</returns>
    public bool Equals(GetLayer3DhcpParametersResponse other)
    {
      if(object.ReferenceEquals(other, null))
      {
        return false;
      }
      // Equality is decided by the base class fields.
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
      base.Pack(writer);
    }
    /// <summary>
    /// Unpack the contents of the byte reader into this structure
    /// </summary>
    /// <param name="reader">Reader to unpack from</param>
    public override void Unpack(BinaryReader reader)
    {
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
    public GetLayer3DhcpParametersResponse Clone()
    {
      GetLayer3DhcpParametersResponse result = new GetLayer3DhcpParametersResponse();
      // Value-type and enum fields are copied by assignment.
      result.Mode = this.Mode; 
      result.MaxLearnedIps = this.MaxLearnedIps; 
      result.TimerInterval = this.TimerInterval; 
      result.RespTimerTicks = this.RespTimerTicks; 
      result.ArpRetryTicks = this.ArpRetryTicks; 
      // RelayAgentSa is the only reference field copied by Clone. Cloning it keeps the copy
      // independent of the original.
      result.RelayAgentSa = this.RelayAgentSa.Clone(); 
      result.MaxLeaseTime = this.MaxLeaseTime; 
      result.ExtendedOptions = this.ExtendedOptions; 
      result.Reserved = this.Reserved; 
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
    public SetLayer3DhcpParametersRequest ToSetRequest()
    {
      SetLayer3DhcpParametersRequest result = new SetLayer3DhcpParametersRequest();
      // Every response field is carried into the set request. Reading the settings and sending
      // them back therefore round-trips unchanged.
      result.Mode = this.Mode;
      result.MaxLearnedIps = this.MaxLearnedIps;
      result.TimerInterval = this.TimerInterval;
      result.RespTimerTicks = this.RespTimerTicks;
      result.ArpRetryTicks = this.ArpRetryTicks;
      // The address is cloned, so editing the request does not change this response.
      result.RelayAgentSa = this.RelayAgentSa.Clone();
      result.MaxLeaseTime = this.MaxLeaseTime;
      result.ExtendedOptions = this.ExtendedOptions;
      // Reserved and ExtendedOptions are copied as read rather than cleared, so the request writes
      // back exactly what the OLT reported.
      result.Reserved = this.Reserved;
      
      return result;
    }

    #endregion

}}
