/*
 * Defines message 579: a request that sends an EPON port with two one-byte allowed-bit-error
 * counts, and a response that carries only the port. A caller fills the request and sends it with
 * one of the Send overloads. SendResult wraps the reply and throws on success if the reply names a
 * different port. The request packs exactly like the message 578 response. Each class can convert
 * itself to its message 578 counterpart. The GetFecConfiguration descriptor's field descriptors
 * also read and write these classes.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary> Setup FEC configuration for an EPON port
  public sealed class SetFecConfigurationRequest : PackableBase, IMessageRequest, IEquatable<SetFecConfigurationRequest>
  {
    #region [Fields]

    /// <summary>
    /// Kept non-null by the constructor and by the EponPort setter.
    /// </summary>
    private PortLabel _eponPort;
    private Byte _sfecAllowedBitErrors;
    private Byte _tfecAllowedBitErrors;
    #endregion
    #region [Constructors]

    public SetFecConfigurationRequest()
    {
      _eponPort = new PortLabel();
      _sfecAllowedBitErrors = 0;
      _tfecAllowedBitErrors = 0;
    }

    public SetFecConfigurationRequest(PortLabel eponPort, Byte sfecAllowedBitErrors, Byte tfecAllowedBitErrors)
      : this()
    {
      // The port goes through the property, so a null port throws after this() has set defaults;
      // the counts accept any byte.
      EponPort = eponPort;
      SfecAllowedBitErrors = sfecAllowedBitErrors;
      TfecAllowedBitErrors = tfecAllowedBitErrors;
    }

    #endregion
    #region [Properties]

    /// <summary> Target OLT EPON port
    public PortLabel EponPort
    {
      get { return _eponPort; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        _eponPort = value;
      }
    }

    /// <summary> SFEC allowed bit errors
    public Byte SfecAllowedBitErrors
    {
      get { return _sfecAllowedBitErrors; }
      set { _sfecAllowedBitErrors = value; }
    }

    /// <summary> TFEC allowed bit errors
    public Byte TfecAllowedBitErrors
    {
      get { return _tfecAllowedBitErrors; }
      set { _tfecAllowedBitErrors = value; }
    }

    UInt16 IMessagePart.MessageID
    {
      // 579 is also the target ID used by the message 578 converters.
      get { return 579; }
    }

    #endregion
    #region [Methods]

    /// <summary>
    /// Each overload pairs this request with a fresh response object; the other two overloads only
    /// add a timeout.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new SetFecConfigurationResponse()));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetFecConfigurationResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetFecConfigurationResponse(), timeoutMs));
    }

    public Boolean Equals(SetFecConfigurationRequest other)
    {
      if (other == null) return false;
      // Equal only when the port and both counts match; a null argument gives false.
      return EponPort.Equals(other.EponPort) && SfecAllowedBitErrors.Equals(other.SfecAllowedBitErrors) && TfecAllowedBitErrors.Equals(other.TfecAllowedBitErrors);
    }

    public override void Pack(BinaryWriter writer)
    {
      // Same order as GetFecConfigurationResponse.Pack: port label, then the SFEC byte, then the
      // TFEC byte. Unpack reads in this same order.
      EponPort.Pack(writer);
      writer.Write(SfecAllowedBitErrors);
      writer.Write(TfecAllowedBitErrors);
    }

    public override void Unpack(BinaryReader reader)
    {
      EponPort.Unpack(reader);
      SfecAllowedBitErrors = reader.ReadByte();
      TfecAllowedBitErrors = reader.ReadByte();
    }

    public Int32 GetByteLength()
    {
      Int32 size = 0;
      size += EponPort.GetByteLength();
      // The label's length plus one byte per count, matching what Pack writes.
      size += 1;
      size += 1;
      return size;
    }

    /// <summary> Initializes a new object that is a copy of the current instance.</summary>
    public SetFecConfigurationRequest Clone()
    {
      var ret = new SetFecConfigurationRequest();
      {
        // The port comes from PortLabel.Clone, and the two bytes are copied by value.
        ret.EponPort = this.EponPort.Clone();
        ret.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
        ret.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
      }
      return ret;
    }

    Object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// The inverse of GetFecConfigurationResponse.ToSetRequest: it yields a message 578 response
    /// that holds the values this request carries.
    /// </summary>
    public GetFecConfigurationResponse ToGetResponse()
    {
      var ret = new GetFecConfigurationResponse();
      ret.EponPort = this.EponPort.Clone();
      ret.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
      ret.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
      return ret;
    }
    #endregion
    #region [Nested Types]

    /// <summary> Extended return type with type-safe Request &amp; Response objects </summary>

    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // On success the reply must carry the requested port, or IDFieldMismatchException is
        // thrown; a failed send skips the check.
        if (IsSuccess && !this.Request.EponPort.Equals(this.Response.EponPort))
          throw new IDFieldMismatchException(String.Format("ID field mismatch! EponPort value was {0}, is now {1}", this.Request.EponPort, this.Response.EponPort));
      }

      public new SetFecConfigurationRequest Request
      {
        get { return (SetFecConfigurationRequest)base.Request; }
      }

      public new SetFecConfigurationResponse Response
      {
        get { return (SetFecConfigurationResponse)base.Response; }
      }
    }
    #endregion
  }

  /// <summary> Sets the FEC configuration for the desired port
  public sealed class SetFecConfigurationResponse : PackableBase, IMessageResponse, IEquatable<SetFecConfigurationResponse>
  {
    #region [Fields]

    /// <summary>
    /// The reply's only field; it carries no counts.
    /// </summary>
    private PortLabel _eponPort;
    #endregion
    #region [Constructors]

    public SetFecConfigurationResponse()
    {
      _eponPort = new PortLabel();
    }


    #endregion
    #region [Properties]

    /// <summary> Target OLT EPON port
    public PortLabel EponPort
    {
      get { return _eponPort; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        _eponPort = value;
      }
    }

    UInt16 IMessagePart.MessageID
    {
      get { return 579; }
    }

    #endregion
    #region [Methods]

    public Boolean Equals(SetFecConfigurationResponse other)
    {
      if (other == null) return false;
      return EponPort.Equals(other.EponPort);
    }

    public override void Pack(BinaryWriter writer)
    {
      // Packs only the port, so GetByteLength equals the label's length.
      EponPort.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      EponPort.Unpack(reader);
    }

    public Int32 GetByteLength()
    {
      Int32 size = 0;
      size += EponPort.GetByteLength();
      return size;
    }

    /// <summary> Initializes a new object that is a copy of the current instance.</summary>
    public SetFecConfigurationResponse Clone()
    {
      var ret = new SetFecConfigurationResponse();
      {
        ret.EponPort = this.EponPort.Clone();
      }
      return ret;
    }

    Object ICloneable.Clone()
    {
      return this.Clone();
    }

    public GetFecConfigurationRequest ToGetRequest()
    {
      // Builds a message 578 request for the same port, using a label taken from PortLabel.Clone.
      var ret = new GetFecConfigurationRequest();
      ret.EponPort = this.EponPort.Clone();
      return ret;
    }
    #endregion
  }
}
