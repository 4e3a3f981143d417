using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Get Link Cross Connect downstream message
  /// </summary>
  public class GetLinkCrossConnectRequest : AddLinkCrossConnectResponseBase, 
       IMessageRequest, 
       IEquatable<GetLinkCrossConnectRequest>, ICloneable
{
    #region IMessageRequest Members

    /// <summary>
    /// Default constructor
    /// </summary>
    public GetLinkCrossConnectRequest()
    {}

    /// <summary>
    /// Initializing constructor, sets all fields
    /// </summary>
    /// <param name="targetLink">Set the Target Link field</param>
    public GetLinkCrossConnectRequest(Structures.LogLink targetLink)
  : this()
    {
        // Goes through the TargetLink setter, so a null link throws ArgumentNullException instead
        // of being stored.
        this.TargetLink = targetLink;
    }

    /// <summary>
    /// Must stay equal to the ID in GetLinkCrossConnectResponse and GetLinkCrossConnectDescriptor
    /// (63). Request and response share one ID.
    /// </summary>
    ushort IMessagePart.MessageID
    {
        get { return 63; }
    }

    /// <summary>
    /// Attempt to send this request on the specified connection
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <returns>Result of send</returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // A fresh response instance is handed over for the reply to be unpacked into. The SendResult
      // constructor can throw on an ID mismatch, so even TrySend is not exception-free.
      return new SendResult(olt.Send(this, new GetLinkCrossConnectResponse()));
    }
    /// <summary>
    /// Send this request and throw on failure
    /// </summary>
    /// <param name="olt">Communication connection on which to send</param>
    /// <returns>Result of send</returns>
    public SendResult Send(OltCommunication olt)
    {
      // TrySend reports failure in the result. Send then turns any recorded error into an
      // exception, so callers of Send need not check IsSuccess.
      SendResult result = TrySend(olt);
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
      // Same as the untimed overload, but the wait for the reply is bounded by the given TimeSpan.
      return new SendResult(olt.Send(this, new GetLinkCrossConnectResponse(), timeout));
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
      return new SendResult(olt.Send(this, new GetLinkCrossConnectResponse(), timeoutMs));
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
    /// Result of a GetLinkCrossConnectRequest
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      /// <summary>
      /// Checked at construction, so no caller ever receives a successful result whose reply names
      /// a different link than the one asked about.
      /// </summary>
      internal SendResult(SendMessageResponse result)
      : base(result)
      {
          // Runs only on success. On failure the response may be null, and comparing would
          // dereference it.
          if(IsSuccess && !Request.TargetLink.Equals(Response.TargetLink))
          {
          // Thrown rather than recorded, so it escapes TrySend as well as Send.
          throw new IDFieldMismatchException(string.Format(
            "ID field mismatch! TargetLink value was {0}, is now {1}", 
              Request.TargetLink,Response.TargetLink));
          }
      }
      /// <summary>
      /// The request that was sent to initiate this result
      /// </summary>
      public new GetLinkCrossConnectRequest Request
      {
        // The cast holds because the base result is always built from this request type in
        // TrySend.
        get { return (GetLinkCrossConnectRequest)base.Request; }
      }
      /// <summary>
      /// The response received as a result of this request.  Will be 
      /// null for messages that did not define a response, or for messages
      /// that did not receive a reply.
      /// </summary>
      public new GetLinkCrossConnectResponse Response
      {
        // May be null when no reply arrived. Check IsSuccess before using it.
        get { return (GetLinkCrossConnectResponse)base.Response; }
      }
    }
    #endregion
    
    #region Equality members

    /// <summary>
    /// Test this structure for equality with another instance 
    /// of <see cref="GetLinkCrossConnectRequest"/>
    /// </summary>
    /// <param name="other">Instance to compare for equality</param>
    /// <returns>true if equal</returns>
    public bool Equals(GetLinkCrossConnectRequest other)
    {
      if(object.ReferenceEquals(other, null))
      {
        return false;
      }
      // Equality is decided entirely by the base class fields; this type adds none.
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
      // The wire layout is exactly the base layout, with no extra fields.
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
      // The length comes wholly from the base, so it stays consistent with Pack.
      int length = base.GetByteLength();
      return(length);
    }
    #endregion 

    #region ICloneable Members

    /// <summary>
    /// Create an identical copy of this structure
    /// </summary>
    /// <returns>New structure instance with field values identical to this one</returns>
    public GetLinkCrossConnectRequest Clone()
    {
      GetLinkCrossConnectRequest result = new GetLinkCrossConnectRequest();
      // Only TargetLink is copied. It is cloned, so the copy and the original can be changed
      // independently.
      result.TargetLink = this.TargetLink.Clone(); 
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
    public AddLinkCrossConnectResponse ToAddResponse()
    {
      AddLinkCrossConnectResponse result = new AddLinkCrossConnectResponse();
      // Only TargetLink carries over. Every other field of the new response keeps its default.
      result.TargetLink = this.TargetLink.Clone();
      
      return result;
    }

    
    /// <summary>
    /// Creates a new response message of the specified type
    /// This method can be called to create a new response message
    /// </summary>
    /// <returns>Response type object</returns>
    public DeleteLinkCrossConnectResponse ToDeleteResponse()
    {
      DeleteLinkCrossConnectResponse result = new DeleteLinkCrossConnectResponse();
      // As with ToAddResponse, only the identifying link is carried into the delete response.
      result.TargetLink = this.TargetLink.Clone();
      
      return result;
    }

    #endregion
}}
