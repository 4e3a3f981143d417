/*
 * Defines the request for message 0x00F8, which carries a target port label and a reset-on-read
 * flag. The property setters raise PropertyChanged only when a value actually changes. Pack writes
 * the target and then the flag, and Unpack reads them back in the same order, tagging any failure
 * with the field name. The TrySend and Send overloads follow the usual send pattern. The
 * SendResult constructor compares the target in a successful response with the request's target
 * and throws IDFieldMismatchException when they differ, so TrySend can also throw.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  public class GetOltLacpPassThroughStatsRequest :
    PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltLacpPassThroughStatsRequest>
  {
    /// <summary>
    /// Never null: the constructor creates a PortLabel and the setter rejects null.
    /// </summary>
    private PortLabel target;
    private bool resetOnRead;

    public GetOltLacpPassThroughStatsRequest()
    {
      this.target = new PortLabel();
      this.resetOnRead = false;
    }
    /// <summary>
    /// Chains to this() so the defaults exist first, then assigns through the setters; a null
    /// target throws ArgumentNullException.
    /// </summary>
    public GetOltLacpPassThroughStatsRequest(PortLabel target, Boolean resetOnRead) :
      this()
    {
      this.Target = target;
      this.ResetOnRead = resetOnRead;
    }

    #region PackableBase overrides
    public PortLabel Target
    {
      get
      {
        return target;
      }
      set
      {
        // A value equal under == returns before the null check and raises no event; because the
        // stored target is never null, a null value always reaches the throw.
        if (value == this.Target) return;
        if (value == null) throw new System.ArgumentNullException();
        target = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Target"));
      }
    }
    public bool ResetOnRead
    {
      get
      {
        return this.resetOnRead;
      }
      set
      {
        // No notification is raised when the flag is set to its current value.
        if (value == this.ResetOnRead) return;
	      this.resetOnRead = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ResetOnRead"));
      }
    }
    #endregion

    #region IMessagePart Implementation
    UInt16 IMessagePart.MessageID
    {
      get
      {
        // This ID matches the one in the response class and in the descriptor.
        return 0x00F8;
      }
    }

    public SendResult TrySend(OltCommunication olt)
    {
      // A fresh empty response is handed to olt.Send to be filled; the SendResult constructor then
      // checks the target.
      return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsResponse()));
    }
    public SendResult Send(OltCommunication olt)
    {
      SendResult response = this.TrySend(olt);
      // Turns an error carried in the result into an exception.
      response.ThrowErrorExceptions();
      return response;
    }
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult response = this.TrySend(olt, timeout);
      response.ThrowErrorExceptions();
      return response;
    }
    public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsResponse(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      SendResult response = this.TrySend(olt, timeoutMs);
      response.ThrowErrorExceptions();
      return response;
    }
    #endregion

    #region IEquatable Implementation
    public bool Equals(GetOltLacpPassThroughStatsRequest other)
    {
      if (((object)other) == null) return false;
      // The result depends on PortLabel.Equals; the flags are compared by value.
      if (!this.Target.Equals(other.Target)) return false;
      if (!this.ResetOnRead.Equals(other.ResetOnRead)) return false;
      return true;
    }
    #endregion

    #region Byte Packing Functions
    public override void Pack(BinaryWriter writer)
    {
      // Target first, then the flag. BinaryWriter writes a bool as one byte, and Unpack must read
      // in this same order.
      this.target.Pack(writer);
      writer.Write(this.ResetOnRead);
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Reads into the existing PortLabel object in place, so no PropertyChanged is raised for
        // Target and every holder of that object sees the new value.
        this.target.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        // Only MessageUnpackException is caught here; the field name is prefixed to the inner
        // FailurePath, and any other exception passes through unchanged.
        throw new MessageUnpackException("Target", ex.FailurePath);
      }

      try
      {
        // ReadBoolean consumes one byte, and any nonzero byte reads as true; a stream that is too
        // short throws, and that is rethrown naming ResetOnRead.
        this.ResetOnRead = reader.ReadBoolean();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("ResetOnRead");
      }

    }

    /// <summary>
    /// The 8 bytes are fixed here and not taken from PortLabel, so they must match what
    /// PortLabel.Pack writes; the total is 8 + 1 = 9.
    /// </summary>
    public virtual Int32 GetByteLength()
    {
      Int32 length = 0;
      length += 8; //target
      length += 1; //ResetOnRead
      return length;
    }
    #endregion

    #region ICloneable Implementation
    object ICloneable.Clone()
    {
      return this.Clone();
    }
    public GetOltLacpPassThroughStatsRequest Clone()
    {
      GetOltLacpPassThroughStatsRequest message = new GetOltLacpPassThroughStatsRequest();
      // Cloning the PortLabel keeps in-place changes to the copy's target from reaching this
      // instance.
      message.Target = this.Target.Clone();
      message.ResetOnRead = this.ResetOnRead;
      return message;
    }
    #endregion

    #region ResultClass

    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) : base(result)
      {
        // The check runs only on success, so a failed result is returned without comparing
        // targets.
        if (this.IsSuccess)
        {
          // Throwing from the constructor means TrySend throws here instead of returning a result.
          if (!this.Request.Target.Equals(this.Response.Target))
            throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
        }
      }
      public new GetOltLacpPassThroughStatsRequest Request
      {
        get
        {
          return (GetOltLacpPassThroughStatsRequest)base.Request;
        }
      }
      public new GetOltLacpPassThroughStatsResponse Response
      {
        get
        {
          return (GetOltLacpPassThroughStatsResponse)base.Response;
        }
      }
    }
    #endregion
  }
}
