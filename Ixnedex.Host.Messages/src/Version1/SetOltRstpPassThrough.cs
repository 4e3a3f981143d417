using System;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Shared body of the Set request and the Get response: the target port followed by the
  /// pass-through settings.
  /// </summary>
  public class GetOltRstpPassThroughResponseBase : PackableNotifyBase, IEquatable<GetOltRstpPassThroughResponseBase>
  {
    private PortLabel target;
    private PassThroughParams param;

    public GetOltRstpPassThroughResponseBase()
    {
      target = new PortLabel();
      param = new PassThroughParams();
    }
	
    public GetOltRstpPassThroughResponseBase(PortLabel target, PassThroughParams param): this()
    {
      Target = target;
      Param = param;
    }

    [FieldOrder(1)]
    [FieldDescription(Name="Target")]
    public PortLabel Target
    {
      get { return target; }
      set
      {
        if (value == Target) return;
        if (value == null) throw new ArgumentNullException();
		target = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Target"));
      }
    }

    [FieldOrder(2)]
    [FieldDescription(Name="Param")]
    [FieldDisplay("[DisplayTypeName]:\n[BindableEditor.DataGrid]")]
    public PassThroughParams Param
    {
      get { return param; }
      set
      {
        if (value == Param) return;
        if (value == null) throw new ArgumentNullException();
		param = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Param"));
      }
    }

    /// <summary>
    /// Equal only when both target and settings match; the nested ifs fall through to false
    /// otherwise.
    /// </summary>
    public bool Equals(GetOltRstpPassThroughResponseBase other)
    {
      if (other == null) return false;
	  else
      if (Target.Equals(other.Target))
      if (Param.Equals(other.Param)) return true;
      return false;
    }

    /// <summary>
    /// Target is written before Param, and Unpack reads in that same order.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      Target.Pack(writer);
      Param.Pack(writer);
    }

    /// <summary>
    /// Each failure is rethrown naming the field that failed, keeping the inner failure path.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      try { Target.Unpack(reader); }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
      try { Param.Unpack(reader); }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
    }

    /// <summary>
    /// Length is eight bytes for the target plus whatever the settings report, so it follows any
    /// change in the size of the settings.
    /// </summary>
    public virtual int GetByteLength()
    {
      int length = 0;
	  length += 8;
	  length += Param.GetByteLength();
      return length;
    }
  }

  /// <summary>
  /// Request that writes the pass-through settings for a terminal port; the reply only echoes the
  /// target.
  /// </summary>
  public class SetOltRstpPassThroughRequest : GetOltRstpPassThroughResponseBase, IMessageRequest, IEquatable<SetOltRstpPassThroughRequest>
  {
    public SetOltRstpPassThroughRequest()
    {
    }

    public SetOltRstpPassThroughRequest(PortLabel target, PassThroughParams param): this()
    {
      Target = target;
      Param = param;
    }

    /// <summary>
    /// Request and response share message ID 241.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 241; }
    }

    /// <summary>
    /// Attempt to send an instance of the message to the Optical Line Terminal.
    /// This method does not throw exceptions, but sets the status of the results
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <returns>Send results</returns>
    public SendResult TrySend(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new SetOltRstpPassThroughResponse()));
    }

    /// <summary>
    /// Send an instance of the message to the Optical Line Terminal
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <exception cref="OltBadIDException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="ResponseFieldInvalidException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="OltMessageNotSupportedException">OLT at specified ID does not support message</exception>
    /// <exception cref="OltIoException">IO error trying to communicate with OLT</exception>
    /// <exception cref="OltTimeoutException">Timeout waiting for OLT response </exception>
    /// <returns>Send results</returns>
    public SendResult Send(OltCommunication olt)
    {
      SendResult results = TrySend(olt);
      // Turns any error status recorded in the result into the matching exception.
      results.ThrowErrorExceptions();
      return results;
    }

    /// <summary>
    /// Attempt to send an instance of the message to the Optical Line Terminal.
    /// This method does not throw exceptions, but sets the status of the results
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeout">Time to wait for response before timing out</param>
    /// <returns>Send results</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetOltRstpPassThroughResponse(), timeout));
    }

    /// <summary>
    /// Send an instance of the message to the Optical Line Terminal
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeout">Time to wait for response before timing out</param>
    /// <exception cref="OltBadIDException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="ResponseFieldInvalidException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="OltMessageNotSupportedException">OLT at specified ID does not support message</exception>
    /// <exception cref="OltIoException">IO error trying to communicate with OLT</exception>
    /// <exception cref="OltTimeoutException">Timeout waiting for OLT response </exception>
    /// <returns>Send results</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult results = TrySend(olt, timeout);
      results.ThrowErrorExceptions();
      return results;
    }

    /// <summary>
    /// Attempt to send an instance of the message to the Optical Line Terminal.
    /// This method does not throw exceptions, but sets the status of the results
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeoutMs">Time to wait for response, in ms, before timing out</param>
    /// <returns>Send results</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetOltRstpPassThroughResponse(), timeoutMs));
    }
	
    /// <summary>
    /// Send an instance of the message to the Optical Line Terminal
    /// </summary>
    /// <param name="olt">Optical Line Terminal instance to communicate with</param>
    /// <param name="timeoutMs">Time to wait for response, in ms, before timing out</param>
    /// <exception cref="OltBadIDException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="ResponseFieldInvalidException">OLT responded, but message variables were not valid</exception>
    /// <exception cref="OltMessageNotSupportedException">OLT at specified ID does not support message</exception>
    /// <exception cref="OltIoException">IO error trying to communicate with OLT</exception>
    /// <exception cref="OltTimeoutException">Timeout waiting for OLT response </exception>
    /// <returns>Send results</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult results = TrySend(olt, timeoutMs);
      results.ThrowErrorExceptions();
      return results;
    }

    public bool Equals(SetOltRstpPassThroughRequest other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    /// <summary>
    /// Result class for SetOltRstpPassThroughRequest.Send()
    /// </summary>
    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result): base(result)
      {
        // On success the echoed target must equal the one sent, or an ID mismatch is thrown.
        if (IsSuccess && !Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(
                string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
      }

      /// <summary>
      /// The defining request
      /// </summary>
      new public SetOltRstpPassThroughRequest Request { get { return (SetOltRstpPassThroughRequest)base.Request; } }

      /// <summary>
      /// The defining response
      /// </summary>
      new public SetOltRstpPassThroughResponse Response { get { return (SetOltRstpPassThroughResponse)base.Response; } }
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    public override int GetByteLength()
    {
      int length = 0;
      length += base.GetByteLength();
      return length;
    }

    /// <summary>
    /// Target and settings are cloned so the copy shares no mutable parts with this request.
    /// </summary>
    public SetOltRstpPassThroughRequest Clone()
    {
      SetOltRstpPassThroughRequest clone = new SetOltRstpPassThroughRequest();
      clone.Target = Target.Clone();
      clone.Param = Param.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// A Set request has the same fields as the Get response, so it converts into one directly.
    /// </summary>
    public GetOltRstpPassThroughResponse ToGetResponse()
    {
      GetOltRstpPassThroughResponse value = new GetOltRstpPassThroughResponse();
      value.Target = Target.Clone();
      value.Param = Param.Clone();
      return value;
    }
  }

  /// <summary>
  /// Shared body of the Get request and the Set response: only the eight-byte target.
  /// </summary>
  public class GetOltRstpPassThroughRequestBase : PackableNotifyBase, IEquatable<GetOltRstpPassThroughRequestBase>
  {
    private PortLabel target;

    public GetOltRstpPassThroughRequestBase()
    {
      target = new PortLabel();
    }

    public GetOltRstpPassThroughRequestBase(PortLabel target): this()
    {
      Target = target;
    }

    public PortLabel Target
    {
      get { return target; }
      set
      {
        if (value == Target) return;
        if (value == null) throw new ArgumentNullException();
        target = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Target"));
      }
    }

    public bool Equals(GetOltRstpPassThroughRequestBase other)
    {
      if (other == null) return false;
      return Target.Equals(other.Target);
    }

    public override void Pack(BinaryWriter writer)
    {
      Target.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try { Target.Unpack(reader); }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
    }

    public virtual int GetByteLength()
    {
      int length = 0;
      length += 8;
      return length;
    }
  }

  /// <summary>
  /// Reply to message 241; it carries only the target, so the sender can match it to its request.
  /// </summary>
  public class SetOltRstpPassThroughResponse : GetOltRstpPassThroughRequestBase, IMessageResponse, IEquatable<SetOltRstpPassThroughResponse>
  {

    public SetOltRstpPassThroughResponse()
    {
    }

    UInt16 IMessagePart.MessageID
    {
      get { return 241; }
    }

    public bool Equals(SetOltRstpPassThroughResponse other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }

    public override int GetByteLength()
    {
      int length = 0;
      length += base.GetByteLength();
      return length;
    }

    public SetOltRstpPassThroughResponse Clone()
    {
      SetOltRstpPassThroughResponse clone = new SetOltRstpPassThroughResponse();
      clone.Target = Target.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// The echoed target is enough to build the matching Get request.
    /// </summary>
    public GetOltRstpPassThroughRequest ToGetRequest()
    {
      GetOltRstpPassThroughRequest value = new GetOltRstpPassThroughRequest();
      value.Target = Target.Clone();
      return value;
    }
  }
}
