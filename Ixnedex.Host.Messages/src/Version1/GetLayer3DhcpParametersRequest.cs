using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Request for current layer 3 and DHCP settings
  /// </summary>
  public class GetLayer3DhcpParametersRequest : GetLayer3DhcpParametersRequestBase, 
       IMessageRequest, 
       IEquatable<GetLayer3DhcpParametersRequest>, ICloneable
{
    #region IMessageRequest Members

    /// <summary>
    /// Default constructor
    /// </summary>
    public GetLayer3DhcpParametersRequest()
    {}

    /// <summary>
    /// Must stay equal to the response and descriptor ID (166).
    /// </summary>
    ushort IMessagePart.MessageID
    {
        get { return 166; }
    }

    /// <summary>
    /// Attempt to send this request on the specified connection
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <returns>Result of send</returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // A new empty response object is supplied for the reply to be unpacked into.
      return new SendResult(olt.Send(this, new GetLayer3DhcpParametersResponse()));
    }
    /// <summary>
    /// Send this request and throw on failure
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <returns>Result of send</returns>
    public SendResult Send(OltCommunication olt)
    {
      SendResult result = TrySend(olt);
      // Any error recorded by TrySend is turned into an exception here.
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Attempt to send this request on the specified connection
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <param name="timeout">Max time to wait for acknowledgement from OLT</param>
    /// <returns>Result of send</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      // Same as the untimed overload, with the reply wait bounded by the TimeSpan.
      return new SendResult(olt.Send(this, new GetLayer3DhcpParametersResponse(), timeout));
    }
    /// <summary>
    /// Send this request and throw on failure
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <param name="timeout">Max time to wait for acknowledgement from OLT</param>
    /// <returns>Result of send</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Attempt to send this request on the specified connection
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <param name="timeoutMs">Max time, in milliseconds, to wait for acknowledgement from OLT</param>
    /// <returns>Result of send</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      // Timeout in milliseconds. Otherwise it matches the TimeSpan overload.
      return new SendResult(olt.Send(this, new GetLayer3DhcpParametersResponse(), timeoutMs));
    }
    /// <summary>
    /// Send this request and throw on failure
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <param name="timeoutMs">Max time, in milliseconds, to wait for acknowledgement from OLT</param>
    /// <returns>Result of send</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Result of a GetLayer3DhcpParametersRequest
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      /// <summary>
      /// No ID check is done here, unlike GetLinkCrossConnectRequest. The request has no fields to
      /// compare against the reply.
      /// </summary>
      internal SendResult(SendMessageResponse result)
      : base(result)
      {}
      /// <summary>
      /// The request that was sent to initiate this result
      /// </summary>
      public new GetLayer3DhcpParametersRequest Request
      {
        // The cast holds because the result is always built from this request type.
        get { return (GetLayer3DhcpParametersRequest)base.Request; }
      }
      /// <summary>
      /// The response received as a result of this request.  Will be 
      /// null for messages that did not define a response, or for messages
      /// that did not receive a reply.
      /// </summary>
      public new GetLayer3DhcpParametersResponse Response
      {
        // Null when no reply arrived. Check IsSuccess first.
        get { return (GetLayer3DhcpParametersResponse)base.Response; }
      }
    }
    #endregion
    
    #region Equality members

    /// <summary>
    /// Test this structure for equality with another instance 
    /// of <see cref="GetLayer3DhcpParametersRequest"/>
    /// </summary>
    /// <param name="other">Instance to compare for equality</param>
    /// <returns>true if equal</returns>
    public bool Equals(GetLayer3DhcpParametersRequest other)
    {
      if(object.ReferenceEquals(other, null))
      {
        return false;
      }
      // Equality is decided by the base class alone.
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
      // The length comes wholly from the base class.
      int length = base.GetByteLength();
      return(length);
    }
    #endregion 

    #region ICloneable Members

    /// <summary>
    /// Create an identical copy of this structure
    /// </summary>
    /// <returns>New structure instance with field values identical to this one</returns>
    public GetLayer3DhcpParametersRequest Clone()
    {
      // No fields are copied, so a clone is simply a new default instance.
      GetLayer3DhcpParametersRequest result = new GetLayer3DhcpParametersRequest();
      return(result);
    }

    object ICloneable.Clone()
    {
      return(this.Clone());
    }

    #endregion
    #region IMessageRequest Members
    /// <summary>
    /// Creates a new response message of the specified type
    /// This method can be called to create a new response message
    /// </summary>
    /// <returns>Response type object</returns>
    public SetLayer3DhcpParametersResponse ToSetResponse()
    {
      // The set response is created with default values only, since the request has nothing to
      // carry over.
      SetLayer3DhcpParametersResponse result = new SetLayer3DhcpParametersResponse();
      
      return result;
    }

    #endregion
}}
