using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>  
  /// </summary>
  public class GetOltOpticalPowerSaveRequestBase : PackableNotifyBase, IEquatable<GetOltOpticalPowerSaveRequestBase>
  {
    /// <summary>
    /// Shared base for power-save messages keyed only by the port label.
    /// </summary>
    private Utilities.PortLabel port;

    /// <summary>  
    /// </summary>
    public GetOltOpticalPowerSaveRequestBase()
    {
      this.port = new Utilities.PortLabel();
    }

    /// <summary>  
    /// </summary>
    /// <param name="port"></param>
    public GetOltOpticalPowerSaveRequestBase(Utilities.PortLabel port)
        : this()
    {
      this.Port = port;
    }

    /// <summary>
    /// (Identifier)Onu  Pon
    /// </summary>
    public Utilities.PortLabel Port
    {
      get
      {
        return port;
      }
      set
      {
        // Reference comparison: the same instance raises no PropertyChanged; null is rejected
        // after that check.
        if (value == this.Port) return;
        if (value == null) throw new ArgumentNullException();

        port = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
      }
    }

    /// <summary>
    /// Tests equality with another GetOltOpticalPowerSaveRequestBase instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(GetOltOpticalPowerSaveRequestBase other)
    {
      if (other == null)
        return false;
      return this.Port.Equals(other.Port);
    }

    public override void Pack(System.IO.BinaryWriter writer)
    {
      Port.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        Port.Unpack(reader);
      }
      catch (System.Exception)
      {
        // Any failure reading the port becomes a MessageUnpackException naming "Port", without the
        // inner exception.
        throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Port");
      }

    }
    public virtual int GetByteLength()
    {
      int len = 0;
      // A port label is packed as 8 bytes, so this message is always 8 bytes.
      len += 8; // Port
      return len;
    }
  }
  /// <remarks />
  public class GetOltOpticalPowerSaveRequest : GetOltOpticalPowerSaveRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetOltOpticalPowerSaveRequest>
  {
    /// <summary>  
    /// </summary>
    public GetOltOpticalPowerSaveRequest()
    {
    }

    /// <summary>  
    /// </summary>
    /// <param name="port"></param>
    public GetOltOpticalPowerSaveRequest(Utilities.PortLabel port)
        : this()
    {
      this.Port = port;
    }


    /// <summary>
    /// Message ID 0x278 identifies this power-save read on the wire.
    /// </summary>
    ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 0x278; } }

    /// <summary>
    /// Asynchronous sending method for GetOltOpticalPowerSave
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOltOpticalPowerSaveRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
    {
      // A new empty response is passed for the connection to fill; SendResult then checks that the
      // returned port matches.
      return new GetOltOpticalPowerSaveRequest.SendResult(olt.Send(this, new GetOltOpticalPowerSaveResponse()));
    }

    /// <summary>
    /// Sending Method for GetOltOpticalPowerSave
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOltOpticalPowerSaveRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      GetOltOpticalPowerSaveRequest.SendResult result = TrySend(olt);
      // Throws the errors that TrySend only records in its result.
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Asynchronous sending method for GetOltOpticalPowerSave
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeout">Send operation is given up and responses are discarded after approximately this amount of time</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOltOpticalPowerSaveRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new GetOltOpticalPowerSaveRequest.SendResult(olt.Send(this, new GetOltOpticalPowerSaveResponse(), timeout));
    }

    /// <summary>
    /// Sending Method for GetOltOpticalPowerSave
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeout">Send operation is given up and responses are discarded after approximately this amount of time</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOltOpticalPowerSaveRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      GetOltOpticalPowerSaveRequest.SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    /// <summary>
    /// Asynchronous sending method for GetOltOpticalPowerSave
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeoutMs">Send operation is given up and responses are discarded after approximately this many milliseconds</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOltOpticalPowerSaveRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
    {
      return new GetOltOpticalPowerSaveRequest.SendResult(olt.Send(this, new GetOltOpticalPowerSaveResponse(), timeoutMs));
    }

    /// <summary>
    /// Sending Method for GetOltOpticalPowerSave
    /// </summary>
    /// <param name="olt">OLT communication object</param>
    /// <param name="timeoutMs">Send operation is given up and responses are discarded after approximately this many milliseconds</param>
    /// <exception cref="OltCommunicationLib.NoConnectionException">Not connected</exception>
    /// <exception cref="OltCommunicationLib.OutdatedOltFirmwareException">Sent by outdated firmware</exception>
    public GetOltOpticalPowerSaveRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
    {
      GetOltOpticalPowerSaveRequest.SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Tests equality with another GetOltOpticalPowerSaveRequest instance.
    /// </summary>
    /// <param name="other">The object to compare this with.</param>
    public bool Equals(GetOltOpticalPowerSaveRequest other)
    {
      if (other == null)
        return false;
      return base.Equals(other);
    }

    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }
    public override int GetByteLength()
    {
      int len = base.GetByteLength();
      return len;
    }
    public new GetOltOpticalPowerSaveRequest Clone()
    {
      GetOltOpticalPowerSaveRequest clone = new GetOltOpticalPowerSaveRequest();
      // The label is cloned so the copy does not share the port object with this request.
      clone.Port = this.Port.Clone();
      return clone;
    }
    Object ICloneable.Clone()
    {
      return this.Clone();
    }
    /// <summary>
    /// Builds a set response for the same port, with a cloned label so the two objects stay
    /// independent.
    /// </summary>
    public SetOltOpticalPowerSaveResponse ToSetResponse()
    {
      SetOltOpticalPowerSaveResponse result = new SetOltOpticalPowerSaveResponse();
      result.Port = this.Port.Clone();
      return result;
    }
    public new class SendResult : OltCommunicationLib.SendMessageResponse
    {
      internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
      {
        // On success the reply must name the same port as the request; a mismatch throws before
        // the result is returned.
        if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
            {
                throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException("ID field mismatch! Port value was " + this.Request.Port + ", is now " + this.Response.Port );
        }
      }
      public new GetOltOpticalPowerSaveRequest Request
      {
        // These casts hold because TrySend always pairs this request with a
        // GetOltOpticalPowerSaveResponse.
        get { return (GetOltOpticalPowerSaveRequest)base.Request; }
      }
      public new GetOltOpticalPowerSaveResponse Response
      {
        get { return (GetOltOpticalPowerSaveResponse)base.Response; }
      }
    }
  }
}
