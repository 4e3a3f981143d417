using System;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Set request for multi-link activation on one subscriber unit, message 603.
  /// </summary>
  public class SetTelbezo21MultiLlidAdminControlRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetTelbezo21MultiLlidAdminControlRequest>, ICloneable
  {
    private MacAddress targetOnu;
    private uint numLlids;

    #region Constructors

    public SetTelbezo21MultiLlidAdminControlRequest()
    {
      targetOnu = new MacAddress();
      numLlids = 0;
    }

    public SetTelbezo21MultiLlidAdminControlRequest(MacAddress targetOnu,
        uint numLlids)
      : this()
    {
      this.TargetOnu = targetOnu;
      this.NumLlids = numLlids;
    }

    #endregion // Constructors

    #region Properties

    public MacAddress TargetOnu
    {
      get { return targetOnu; }
      set
      {
        // Equal values return early without raising the change event.
        if (value == TargetOnu)
          return;
        // A null address is refused since Pack, Equals and Clone all call into it.
        if (value == null)
          throw new ArgumentNullException();
        targetOnu = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
      }
    }

    public uint NumLlids
    {
      get { return numLlids; }
      set
      {
        // Any uint is accepted; no range check is made on the count.
        if (value == NumLlids)
          return;
        numLlids = value;
        OnPropertyChanged(new PropertyChangedEventArgs("NumLlids"));
      }
    }

    #endregion // Properties

    #region IMessagePart Members

    /// <summary>
    /// ID 603 must match the response and the descriptor.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 603; } }

    #endregion // IMessagePart Members

    #region Send

    #region Send (default timeout)
    /// <summary>
    /// Send this request to an OLT and return the result
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <returns>A SendResult wrapping the message request and response</returns>
    public SendResult TrySend(OltCommunication olt)
    { return new SendResult(olt.Send(this, new SetTelbezo21MultiLlidAdminControlResponse())); }

    /// <summary>
    /// Send this request to an OLT and return the response.
    /// 
    /// If an error occurs, an appropriate exception will be thrown.
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <returns>The response from the OLT</returns>
    public SendResult Send(OltCommunication olt)
    { SendResult result = TrySend(olt); result.ThrowErrorExceptions(); return result; }
    #endregion // Send (default timeout)

    #region Send (custom timeout)
    /// <summary>
    /// Send this request to an OLT and return the result
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeout">How long to wait for a response</param>
    /// <returns>A SendResult wrapping the message request and response</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    { return new SendResult(olt.Send(this, new SetTelbezo21MultiLlidAdminControlResponse(), timeout)); }

    /// <summary>
    /// Send this request to an OLT and return the response.
    /// 
    /// If an error occurs, an appropriate exception will be thrown.
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeout">How long to wait for a response</param>
    /// <returns>The response from the OLT</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    { SendResult result = TrySend(olt, timeout); result.ThrowErrorExceptions(); return result; }
    #endregion Send (custom timeout)

    #region Send (custom timeoutMS)
    /// <summary>
    /// Send this request to an OLT and return the result
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeoutMs">How long to wait for a response, in milliseconds</param>
    /// <returns>A SendResult wrapping the message request and response</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    { return new SendResult(olt.Send(this, new SetTelbezo21MultiLlidAdminControlResponse(), timeoutMs)); }

    /// <summary>
    /// Send this request to an OLT and return the response.
    /// 
    /// If an error occurs, an appropriate exception will be thrown.
    /// </summary>
    /// <param name="olt">The OLT connection to send to</param>
    /// <param name="timeoutMs">How long to wait for a response, in milliseconds</param>
    /// <returns>The response from the OLT</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    { SendResult result = TrySend(olt, timeoutMs); result.ThrowErrorExceptions(); return result; }
    #endregion // Send (custom timeout)

    /// <summary>
    /// Encapsulates information about the result of a message request
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      /// <summary>
      /// On success the reply's target must equal the request's, or the reply is rejected.
      /// </summary>
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        if (IsSuccess)
        {
          // A little bit of double checking
          if (!Request.TargetOnu.Equals(Response.TargetOnu))
          {
            // Thrown from the constructor, so TrySend also raises on a mismatch.
            throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
          }
        }
      }

      /// <summary>
      /// Casts assume the framework keeps the objects given to Send.
      /// </summary>
      public new SetTelbezo21MultiLlidAdminControlRequest Request { get { return (SetTelbezo21MultiLlidAdminControlRequest)base.Request; } }
      public new SetTelbezo21MultiLlidAdminControlResponse Response { get { return (SetTelbezo21MultiLlidAdminControlResponse)base.Response; } }
    } // end nested type: SendResult

    #endregion // Send

    #region Public Methods

    public bool Equals(SetTelbezo21MultiLlidAdminControlRequest other)
    {
      if(other == null)
      {
        return false;
      }
      // Both target and count must match for equality.
      return TargetOnu.Equals(other.TargetOnu) && NumLlids.Equals(other.NumLlids);
    }

    #region IPackable Members

    /// <summary>
    /// Wire order is target address then a 4-byte count; Unpack reads the same order.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      TargetOnu.Pack(writer);
      // BinaryWriter writes the uint little-endian.
      writer.Write(NumLlids);
    }

    /// <summary>
    /// Each read is wrapped so the error names the failing field.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        // Fills the existing address instance in place.
        TargetOnu.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("TargetOnu");
      }
      try
      {
        NumLlids = reader.ReadUInt32();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("NumLlids");
      }
    }

    #endregion // IPackable Members

    #region IHasByteLength Members

    /// <summary>
    /// Fixed length: 6-byte address plus 4-byte count, 10 bytes.
    /// </summary>
    public virtual int GetByteLength()
    {
      int length = 0;

      length += 6;
      length += sizeof(uint);
      return length;
    }

    #endregion // IHasByteLength Members

    #region ICloneable Members

    /// <summary>
    /// The address is cloned so the copy shares no mutable state with this request.
    /// </summary>
    public SetTelbezo21MultiLlidAdminControlRequest Clone()
    {
      SetTelbezo21MultiLlidAdminControlRequest clone = new SetTelbezo21MultiLlidAdminControlRequest();
      clone.TargetOnu = this.TargetOnu.Clone();
      clone.NumLlids = this.NumLlids;
      return clone;
    }

    object ICloneable.Clone() { return Clone(); }

    #endregion ICloneable Members

    #endregion // Public Methods
  } // class SetTelbezo21MultiLlidAdminControlRequest
} // namespace Ixnedex.Host.Messages.Tip
