/*
 * Defines a request that asks for the capabilities of the ONU chosen by a MAC address, the
 * response that carries them, and the framework descriptor for message 666. The request packs only
 * its 6-byte LinkMac. Its TrySend overloads hand the request and a fresh empty response to the OLT
 * connection and wrap the outcome in a typed SendResult; the Send overloads add a call to
 * ThrowErrorExceptions. The response unpacks the same MAC, an IPv6 awareness byte and a power
 * supply control type byte. The descriptor registers both types with no converters and lists their
 * field descriptors.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public class GetTelbezoOnuCapabilities3Request
    : PackableNotifyBase,
      IMessageRequest,
      ICloneable,
      IEquatable<GetTelbezoOnuCapabilities3Request>
  {
    /// <summary>
    /// Wraps the untyped result of a send so callers get the request and response as their concrete
    /// types without casting.
    /// </summary>
    public class SendResult
      : SendMessageResponse
    {
      /// <summary>
      /// Internal, so only code in this assembly builds a SendResult, here from the value that
      /// OltCommunication.Send returns.
      /// </summary>
      internal SendResult(SendMessageResponse result)
        : base(result) { }

      new public GetTelbezoOnuCapabilities3Request Request
      {
        // The cast holds because TrySend always passes a GetTelbezoOnuCapabilities3Response as the
        // expected reply.
        get { return (GetTelbezoOnuCapabilities3Request)base.Request; }
      }
      /// <summary>
      /// Declared with new, so it hides rather than overrides the base property: code holding a
      /// SendMessageResponse reference still gets the untyped value.
      /// </summary>
      new public GetTelbezoOnuCapabilities3Response Response
      {
        get { return (GetTelbezoOnuCapabilities3Response)base.Response; }
      }
    }

    #region Fields
    /// <summary>
    /// Never null: it is set in the constructor and guarded by the setter.
    /// </summary>
    private MacAddress linkMac;
    #endregion Fields
    #region Constructors
    public GetTelbezoOnuCapabilities3Request()
    {
      linkMac = new MacAddress();
    }

    /// <summary>
    /// Runs the parameterless constructor first and then goes through the setter, so a null
    /// argument throws ArgumentNullException.
    /// </summary>
    public GetTelbezoOnuCapabilities3Request(MacAddress linkMac)
      : this()
    {
      LinkMac = linkMac;
    }

    #endregion Constructors
    #region Properties

    public MacAddress LinkMac
    {
      get { return this.linkMac; }
      set
      {
        // Compared before the null check; a null value fails this test against the non-null field
        // and then throws.
        if (value == this.LinkMac)
          return;
        if (value == null)
          throw new ArgumentNullException();
        this.linkMac = value;
        OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
      }
    }

    #endregion Properties
    #region Methods
    /// <summary>
    /// Request and response share ID 666, which must match GetTelbezoOnuCapabilities3Descriptor.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 666; } }

    /// <summary>
    /// A new response object is passed on every call, so results from separate sends never share a
    /// response instance; errors stay in the returned result for the caller to inspect.
    /// </summary>
    public SendResult TrySend(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new GetTelbezoOnuCapabilities3Response()));
    }
    /// <summary>
    /// Differs from TrySend only by calling ThrowErrorExceptions on the result before returning it.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }
    /// <summary>
    /// Same as the plain overload but forwards a TimeSpan timeout; the int overload below takes
    /// milliseconds.
    /// </summary>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetTelbezoOnuCapabilities3Response(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetTelbezoOnuCapabilities3Response(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
    public bool Equals(GetTelbezoOnuCapabilities3Request other)
    {
      // Requests are equal when their MAC addresses are equal by MacAddress.Equals.
      return other != null
          && this.LinkMac.Equals(other.LinkMac);
    }
    public override void Pack(BinaryWriter writer)
    {
      // The whole payload is the MAC, matching the 6 bytes that GetByteLength counts.
      this.LinkMac.Pack(writer);
    }
    public override void Unpack(BinaryReader reader)
    {

      try
      {
        this.LinkMac.Unpack(reader);
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("LinkMac");
      }
    }
    public virtual int GetByteLength()
    {
      int byteLength = default(int);
      byteLength += 6; //LinkMac
      return byteLength;
    }

    /// <summary>
    /// Clones the MAC as well, so the copy and the original do not share an address object.
    /// </summary>
    public GetTelbezoOnuCapabilities3Request Clone()
    {
      GetTelbezoOnuCapabilities3Request clone = new GetTelbezoOnuCapabilities3Request();
      clone.LinkMac = this.LinkMac.Clone();
      return clone;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    #endregion Methods
  }

  public class GetTelbezoOnuCapabilities3Response
    : PackableNotifyBase,
      IMessageResponse,
      ICloneable, 
      IEquatable<GetTelbezoOnuCapabilities3Response>
  {
    #region Fields
    private MacAddress linkMac;
    /// <summary>
    /// Kept as a raw byte rather than a bool; any value from 0 to 255 passes through Unpack and
    /// Pack unchanged.
    /// </summary>
    private byte isIPv6Aware;
    private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPowerSupplyControlType powerCtrlType;
    #endregion Fields
    #region Constructors
    public GetTelbezoOnuCapabilities3Response()
    {
      linkMac = new MacAddress();
      isIPv6Aware = default(byte);
      // A response that was never unpacked reports NotSupport.
      powerCtrlType = Structures.TelbezoOnuPowerSupplyControlType.NotSupport;
    }

    #endregion Constructors
    #region Properties

    public MacAddress LinkMac
    {
      get { return this.linkMac; }
      set
      {
        if (value == this.LinkMac)
          return;
        if (value == null)
          throw new ArgumentNullException();
        this.linkMac = value;
        OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
      }
    }
    public byte IsIPv6Aware
    {
      get { return this.isIPv6Aware; }
      set
      {
        if (value == this.IsIPv6Aware)
          return;
        this.isIPv6Aware = value;
        OnPropertyChanged(new PropertyChangedEventArgs("IsIPv6Aware"));
      }
    }
    public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPowerSupplyControlType PowerCtrlType
    {
      get { return this.powerCtrlType; }
      set
      {
        if (value == this.PowerCtrlType)
          return;
        this.powerCtrlType = value;
        OnPropertyChanged(new PropertyChangedEventArgs("PowerCtrlType"));
      }
    }
    #endregion Properties
    #region Methods
    ushort IMessagePart.MessageID { get { return 666; } }

    public bool Equals(GetTelbezoOnuCapabilities3Response other)
    {
      // All three fields must match; the MAC is compared with MacAddress.Equals.
      return (other != null)
          && (this.LinkMac.Equals(other.LinkMac))
          && (this.IsIPv6Aware.Equals(other.IsIPv6Aware))
          && (this.PowerCtrlType.Equals(other.PowerCtrlType));
    }
    public override void Pack(BinaryWriter writer)
    {
      // Layout order must mirror Unpack: the MAC, then the IPv6 byte, then the power control byte.
      this.LinkMac.Pack(writer);
      writer.Write(this.IsIPv6Aware);
      // Only the low byte of the enum value is written.
      writer.Write(unchecked((byte)this.PowerCtrlType));
    }
    public override void Unpack(BinaryReader reader)
    {

      // Each read has its own try block so a failure names the field; fields read before it keep
      // their new values.
      try
      {
        this.LinkMac.Unpack(reader);
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("LinkMac");
      }
      try
      {
        this.IsIPv6Aware = reader.ReadByte();
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("IsIPv6Aware");
      }
      try
      {
        // A plain enum cast does not check the byte, so a value with no named member is stored as
        // it is.
        this.PowerCtrlType = (Structures.TelbezoOnuPowerSupplyControlType)reader.ReadByte();
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("PowerCtrlType");
      }
    }
    public virtual int GetByteLength()
    {
      // 6 + 1 + 1 = 8 bytes, a fixed size that does not depend on content.
      int byteLength = default(int);
      byteLength += 6; //LinkMac
      byteLength += 1; //IsIPv6Aware
      byteLength += 1; //PowerCtrlType
      return byteLength;
    }

    /// <summary>
    /// The MAC is cloned and the two value fields are copied.
    /// </summary>
    public GetTelbezoOnuCapabilities3Response Clone()
    {
      GetTelbezoOnuCapabilities3Response clone = new GetTelbezoOnuCapabilities3Response();
      clone.LinkMac = this.LinkMac.Clone();
      clone.IsIPv6Aware = this.IsIPv6Aware;
      clone.PowerCtrlType = this.PowerCtrlType;
      return clone;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    #endregion Methods
  }

  /// <summary>
  /// Registers the request and response under ID 666 in the Telbezo category.
  /// </summary>
  class GetTelbezoOnuCapabilities3Descriptor
    : MessageDescriptor
  {
    public GetTelbezoOnuCapabilities3Descriptor()
      : base(typeof(GetTelbezoOnuCapabilities3Request),
             typeof(GetTelbezoOnuCapabilities3Response),
             666,
             "GetTelbezoOnuCapabilities3",
             "Get Telbezo Onu Capabilities3",
             "Get TELBEZO Capabilities 3",
             Categories.Telbezo)
    {
    }


    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Empty: this message offers no conversions in either direction.
        return new IMessageConverter[]
        {
        };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
        };
      }
    }
    /// <summary>
    /// The request and the response each have their own LinkMac descriptor because the two LinkMac
    /// properties belong to different types.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new GetTelbezoOnuCapabilities3_Request_LinkMacFieldDescriptor(),
        new GetTelbezoOnuCapabilities3_Response_LinkMacFieldDescriptor(),
        new GetTelbezoOnuCapabilities3_Response_IsIPv6AwareFieldDescriptor(),
        new GetTelbezoOnuCapabilities3_Response_PowerCtrlTypeFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        new GetTelbezoOnuCapabilities3_Request_LinkMacFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new GetTelbezoOnuCapabilities3_Response_LinkMacFieldDescriptor(),
        new GetTelbezoOnuCapabilities3_Response_IsIPv6AwareFieldDescriptor(),
        new GetTelbezoOnuCapabilities3_Response_PowerCtrlTypeFieldDescriptor(),
      };
    }
  }


  /// <summary>
  /// Binds the request's LinkMac to the framework; SetValue goes through the property, so null
  /// throws.
  /// </summary>
  class GetTelbezoOnuCapabilities3_Request_LinkMacFieldDescriptor
    : FieldDescriptor<MacAddress, GetTelbezoOnuCapabilities3Request>
  {
    public GetTelbezoOnuCapabilities3_Request_LinkMacFieldDescriptor()
      : base("LinkMac", "Link Mac", "Specifies an ONU") { }

    public override MacAddress GetValue(GetTelbezoOnuCapabilities3Request parent)
    {
      return parent.LinkMac;
    }
    public override void SetValue(GetTelbezoOnuCapabilities3Request parent, MacAddress value)
    {
      parent.LinkMac = value;
    }
  }
}
