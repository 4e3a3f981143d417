/*
 * Defines message 578: a request that carries only an EPON port label, and a response that carries
 * the port plus two one-byte allowed-bit-error counts. It also defines the descriptor that exposes
 * both classes to the message framework. A caller fills the request and sends it through one of
 * the Send overloads. The outcome is wrapped in SendResult, which on success insists that the
 * response names the requested port. Both classes pack to a fixed binary layout: the port label
 * first, then, in the response only, the SFEC byte and the TFEC byte. The descriptor names the
 * fields, marks the port as the single ID field, and supplies converters to the message 579
 * classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary> Setup FEC configuration for an EPON port
  public sealed class GetFecConfigurationRequest : PackableBase, IMessageRequest, IEquatable<GetFecConfigurationRequest>
  {
    #region [Fields]

    /// <summary>
    /// Kept non-null because the constructor fills it and the property setter rejects null, so
    /// Pack, Unpack, Equals and Clone call into it without checks.
    /// </summary>
    private PortLabel _eponPort;

    #endregion
    #region [Constructors]

    public GetFecConfigurationRequest()
    {
      // Starting with an empty label keeps EponPort usable when the object is created only to be
      // filled by Unpack.
      _eponPort = new PortLabel();
    }

    public GetFecConfigurationRequest(PortLabel eponPort)
      : this()
    {
      // Assigned through the property after this() has set a default, so a null argument throws
      // ArgumentNullException instead of being stored.
      EponPort = eponPort;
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
      // The same ID is returned by the response class and by
      // GetFecConfigurationDescriptor.MessageID.
      get { return 578; }
    }

    #endregion
    #region [Methods]

    /// <summary>
    /// Each overload sends this request with a fresh response object and wraps the outcome in
    /// SendResult, which can throw IDFieldMismatchException. The other two overloads only add a
    /// timeout, as a TimeSpan or in milliseconds.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new GetFecConfigurationResponse()));
    }

    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetFecConfigurationResponse(), timeout));
    }

    public SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetFecConfigurationResponse(), timeoutMs));
    }

    public Boolean Equals(GetFecConfigurationRequest other)
    {
      if (other == null) return false;
      // Only the port is compared, since it is the request's one field; a null argument gives
      // false.
      return EponPort.Equals(other.EponPort);
    }

    public override void Pack(BinaryWriter writer)
    {
      // The request's wire form is the port label alone, which is why GetByteLength reports just
      // the label's length.
      EponPort.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      // Reads into the existing label object instead of replacing it, so the field stays non-null.
      EponPort.Unpack(reader);
    }

    public Int32 GetByteLength()
    {
      Int32 size = 0;
      size += EponPort.GetByteLength();
      return size;
    }

    /// <summary> Initializes a new object that is a copy of the current instance.</summary>
    public GetFecConfigurationRequest Clone()
    {
      var ret = new GetFecConfigurationRequest();
      {
        // The copy gets the label returned by PortLabel.Clone, not this object's label reference.
        ret.EponPort = this.EponPort.Clone();
      }
      return ret;
    }

    Object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// Builds a message 579 reply for the same port; the descriptor's request converter calls this.
    /// </summary>
    public SetFecConfigurationResponse ToSetResponse()
    {
      var ret = new SetFecConfigurationResponse();
      ret.EponPort = this.EponPort.Clone();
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
        // When the send succeeded, the response must carry the port that was requested. For
        // example, a request for one port answered for another port throws here, so a caller never
        // receives a mismatched result. When IsSuccess is false, the comparison is skipped.
        if (IsSuccess && !this.Request.EponPort.Equals(this.Response.EponPort))
          throw new IDFieldMismatchException(String.Format("ID field mismatch! EponPort value was {0}, is now {1}", this.Request.EponPort, this.Response.EponPort));
      }

      public new GetFecConfigurationRequest Request
      {
        // The casts rely on the underlying result holding the request and response types that the
        // Send overloads passed in.
        get { return (GetFecConfigurationRequest)base.Request; }
      }

      public new GetFecConfigurationResponse Response
      {
        get { return (GetFecConfigurationResponse)base.Response; }
      }
    }
    #endregion
  }

  /// <summary> Returns the FEC configuration for the desired port
  public sealed class GetFecConfigurationResponse : PackableBase, IMessageResponse, IEquatable<GetFecConfigurationResponse>
  {
    #region [Fields]

    /// <summary>
    /// Non-null by the same rule as the request's port field.
    /// </summary>
    private PortLabel _eponPort;
    /// <summary>
    /// Both counts are 0 until set or unpacked; any byte value from 0 to 255 is accepted.
    /// </summary>
    private Byte _sfecAllowedBitErrors;
    private Byte _tfecAllowedBitErrors;
    #endregion
    #region [Constructors]

    public GetFecConfigurationResponse()
    {
      _eponPort = new PortLabel();
      _sfecAllowedBitErrors = 0;
      _tfecAllowedBitErrors = 0;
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
      // Shares ID 578 with the request class.
      get { return 578; }
    }

    #endregion
    #region [Methods]

    public Boolean Equals(GetFecConfigurationResponse other)
    {
      if (other == null) return false;
      // All three fields must match, unlike the request, which compares only the port.
      return EponPort.Equals(other.EponPort) && SfecAllowedBitErrors.Equals(other.SfecAllowedBitErrors) && TfecAllowedBitErrors.Equals(other.TfecAllowedBitErrors);
    }

    public override void Pack(BinaryWriter writer)
    {
      // Layout is the port label, then SfecAllowedBitErrors, then TfecAllowedBitErrors. Unpack
      // must read in this same order, and SetFecConfigurationRequest uses the identical layout.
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
      // One byte for each count: a port label that packs to 6 bytes gives 6 + 1 + 1 = 8.
      size += 1;
      size += 1;
      return size;
    }

    /// <summary> Initializes a new object that is a copy of the current instance.</summary>
    public GetFecConfigurationResponse Clone()
    {
      var ret = new GetFecConfigurationResponse();
      {
        // The port is taken from PortLabel.Clone; the counts are plain bytes and are copied by
        // value.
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

    public SetFecConfigurationRequest ToSetRequest()
    {
      // Turns the values in this response into a message 579 request that carries the same port
      // and counts. The descriptor's response converter calls this.
      var ret = new SetFecConfigurationRequest();
      ret.EponPort = this.EponPort.Clone();
      ret.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
      ret.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
      return ret;
    }
    #endregion
  }

  /// <summary>
  /// Describes message 578 to the framework: its request and response types, names, category, field
  /// descriptors and converters to message 579.
  /// </summary>
  internal sealed class GetFecConfigurationDescriptor : MessageDescriptor
  {
    public override Type RequestType { get { return typeof(GetFecConfigurationRequest); } }
    public override Type ResponseType { get { return typeof(GetFecConfigurationResponse); } }
    public override UInt16 MessageID { get { return 578; } }
    public override String ShortName { get { return "GetFecConfiguration"; } }
    public override String LongName { get { return "Get FEC Configuration"; } }
    public override String Description { get { return "Setup FEC configuration for an EPON port"; } }
    public override ICategory Category { get { return Categories.NetworkParams; } }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Builds a new array on each access. Its single converter turns a request into a
        // SetFecConfigurationResponse via ToSetResponse, under target ID 579.
        return new IMessageConverter[]
        {
          new MessageConverter<GetFecConfigurationRequest, SetFecConfigurationResponse>("To Set FEC Configuration Response", (UInt16)579, ToSetResponse),
        };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // The single converter turns a response into a SetFecConfigurationRequest via
        // ToSetRequest.
        return new IMessageConverter[]
        {
          new MessageConverter<GetFecConfigurationResponse, SetFecConfigurationRequest>("To Set FEC Configuration Request", (UInt16)579, ToSetRequest),
        };
      }
    }

    /// <summary>
    /// These static wrappers give MessageConverter a delegate for the instance conversion methods.
    /// </summary>
    private static SetFecConfigurationResponse ToSetResponse(GetFecConfigurationRequest source)
    {
      return source.ToSetResponse();
    }

    private static SetFecConfigurationRequest ToSetRequest(GetFecConfigurationResponse source)
    {
      return source.ToSetRequest();
    }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Lists every field once, although both the request and the response carry the port.
      return new IFieldDescriptor[]
      {
        new EponPortIDFieldDescriptor(),
        new SfecAllowedBitErrorsResponseFieldDescriptor(),
        new TfecAllowedBitErrorsResponseFieldDescriptor(),
      };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // The port is the only ID field, and it is the same value that SendResult compares between
      // request and response.
      return new IFieldDescriptor[] { new EponPortIDFieldDescriptor() };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      // The request holds only the port; the two counts appear only among the response fields.
      return new IFieldDescriptor[] { new EponPortIDFieldDescriptor() };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new EponPortIDFieldDescriptor(),
        new SfecAllowedBitErrorsResponseFieldDescriptor(),
        new TfecAllowedBitErrorsResponseFieldDescriptor(),
      };
    }

    #region [Field and Item Descriptors]

    /// <summary>
    /// Reads and writes the port on all four FEC message classes, because each of them has an
    /// EponPort property.
    /// </summary>
    private class EponPortIDFieldDescriptor : FieldDescriptor<PortLabel>
    {
      public override String ShortName { get { return "EponPort"; } }
      public override String LongName { get { return "EPON Port"; } }
      public override String Description { get { return "Target OLT EPON port"; } }

      public override PortLabel GetValue(Object parent)
      {
        // A null parent throws ArgumentNullException. A parent of any other type fails every check
        // and throws ArgumentException.
        if (parent == null) throw new ArgumentNullException("parent");
        if (parent != null && typeof(GetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
          return ((GetFecConfigurationRequest)parent).EponPort;
        if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
          return ((GetFecConfigurationResponse)parent).EponPort;
        if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
          return ((SetFecConfigurationRequest)parent).EponPort;
        if (parent != null && typeof(SetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
          return ((SetFecConfigurationResponse)parent).EponPort;
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(Object parent, PortLabel value)
      {
        // Uses the same type dispatch as GetValue. A null value still throws, through the target's
        // EponPort setter.
        if (parent == null) throw new ArgumentNullException("parent");
        if (parent != null && typeof(GetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
        {
          ((GetFecConfigurationRequest)parent).EponPort = value;
          return;
        }
        if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetFecConfigurationResponse)parent).EponPort = value;
          return;
        }
        if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
        {
          ((SetFecConfigurationRequest)parent).EponPort = value;
          return;
        }
        if (parent != null && typeof(SetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
        {
          ((SetFecConfigurationResponse)parent).EponPort = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Only GetFecConfigurationResponse and SetFecConfigurationRequest hold this count. Any other
    /// parent, including the two port-only classes, throws ArgumentException.
    /// </summary>
    private class SfecAllowedBitErrorsResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      public override String ShortName { get { return "SfecAllowedBitErrors"; } }
      public override String LongName { get { return "Sfec Allowed Bit Errors"; } }
      public override String Description { get { return "SFEC allowed bit errors"; } }

      public override Byte GetValue(Object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
          return ((GetFecConfigurationResponse)parent).SfecAllowedBitErrors;
        if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
          return ((SetFecConfigurationRequest)parent).SfecAllowedBitErrors;
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(Object parent, Byte value)
      {
        // No range check is made, so every byte value is stored as given.
        if (parent == null) throw new ArgumentNullException("parent");
        if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetFecConfigurationResponse)parent).SfecAllowedBitErrors = value;
          return;
        }
        if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
        {
          ((SetFecConfigurationRequest)parent).SfecAllowedBitErrors = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Mirrors the SFEC descriptor for the TFEC count, and accepts the same two parent types.
    /// </summary>
    private class TfecAllowedBitErrorsResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      public override String ShortName { get { return "TfecAllowedBitErrors"; } }
      public override String LongName { get { return "Tfec Allowed Bit Errors"; } }
      public override String Description { get { return "TFEC allowed bit errors"; } }

      public override Byte GetValue(Object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");
        if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
          return ((GetFecConfigurationResponse)parent).TfecAllowedBitErrors;
        if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
          return ((SetFecConfigurationRequest)parent).TfecAllowedBitErrors;
        throw new ArgumentException("parent was not of correct type for this field");
      }

      public override void SetValue(Object parent, Byte value)
      {
        // Same checks as SetValue for SFEC: a null parent throws ArgumentNullException, and an
        // unlisted type throws ArgumentException.
        if (parent == null) throw new ArgumentNullException("parent");
        if (parent != null && typeof(GetFecConfigurationResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetFecConfigurationResponse)parent).TfecAllowedBitErrors = value;
          return;
        }
        if (parent != null && typeof(SetFecConfigurationRequest).IsAssignableFrom(parent.GetType()))
        {
          ((SetFecConfigurationRequest)parent).TfecAllowedBitErrors = value;
          return;
        }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    #endregion
  }
}
