/*
 * Builds, sends and serializes the request with message ID 174, whose only payload is a LogLink
 * target. TrySend passes the request and an empty GetL3DhcpDynamicEntriesResponse to the
 * OltCommunication and wraps the outcome in SendResult, which checks on success that the
 * response's Target equals the one sent. Send does the same, then calls ThrowErrorExceptions. Pack
 * and Unpack read and write just the Target, and GetByteLength reports a fixed 10 bytes for it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  [ExcludeFromCodeCoverage]
  public class GetL3DhcpDynamicEntriesRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetL3DhcpDynamicEntriesRequest>
  {
    private LogLink target;

    public GetL3DhcpDynamicEntriesRequest()
    {
      target = new LogLink();
    }
    /// <summary>
    /// Chains to the default constructor, then replaces the default LogLink through the setter, so
    /// a null argument throws ArgumentNullException.
    /// </summary>
    public GetL3DhcpDynamicEntriesRequest(LogLink target) : this()
    {
      Target = target;
    }
    public LogLink Target
    {
      get
      {
        return target;
      }
      set
      {
        // Target is never null, because the constructor creates one and null is rejected below. An
        // unchanged value returns early without raising PropertyChanged, and null always ends in
        // ArgumentNullException.
        if (value == Target)
        {
          return; 
        }
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        target = value;

        OnPropertyChanged(new PropertyChangedEventArgs("Target"));
      }
    }

    #region IMessagePart Properties

    ushort IMessagePart.MessageID
    {
      get { return 174; }
    }

    #endregion
    #region Send/TrySend

    public SendResult TrySend(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new GetL3DhcpDynamicEntriesResponse()));
    }

    public SendResult Send(OltCommunication olt)
    {
      var res = TrySend(olt);
      res.ThrowErrorExceptions();
      return res;
    }

    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetL3DhcpDynamicEntriesResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      var res = TrySend(olt, timeout);
      res.ThrowErrorExceptions();
      return res;
    }

    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetL3DhcpDynamicEntriesResponse(), timeoutMs));
    }

    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      var res = TrySend(olt, timeoutMs);
      res.ThrowErrorExceptions();
      return res;
    }
    #endregion

    #region IComparable Implementation
    public bool Equals(GetL3DhcpDynamicEntriesRequest other)
    {
      if (other == null)
      {
        return false;
      }
      // Compares only Target, the sole field of the request; a null other gives false.
      return (Target.Equals(other.Target));
    }

    #endregion

    #region Pack/Unpack Functions
    public override void Pack(BinaryWriter writer)
    {
      Target.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        Target.Unpack(reader);
      }
      catch (MessageUnpackException e)
      {
        // Prefixes the inner failure path with "Target" so the caller can see which field failed
        // to unpack.
        throw new MessageUnpackException("Target", e.FailurePath);
      }
    }
    #endregion

    #region GetByteLength
    public virtual int GetByteLength()
    {
      int result = 0;
      // Fixed size for the packed Target, the same 10 bytes per LogLink that the links response
      // counts.
      result += 10;
      return result;
    }
    #endregion

    public GetL3DhcpDynamicEntriesRequest Clone()
    {
      var result = new GetL3DhcpDynamicEntriesRequest();
      // Uses Target.Clone() rather than sharing this request's LogLink reference.
      result.Target = Target.Clone();
      return result;
    }
    
    object ICloneable.Clone()
    {
      return Clone();
    }
    [ExcludeFromCodeCoverage]
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // Runs even for TrySend: a successful reply whose Target differs from the request's throws
        // IDFieldMismatchException instead of returning a result.
        if (IsSuccess && (! Request.Target.Equals(Response.Target)))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
        }
      }

      public new GetL3DhcpDynamicEntriesRequest Request
      {
        get
        {
          return (GetL3DhcpDynamicEntriesRequest)base.Request;
        }
      }

      public new GetL3DhcpDynamicEntriesResponse Response
      {
        get
        {
          return (GetL3DhcpDynamicEntriesResponse)base.Response;
        }
      }
    }
  }
}
