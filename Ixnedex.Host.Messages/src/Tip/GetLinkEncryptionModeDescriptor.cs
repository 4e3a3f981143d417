/*
 * Describes the Get Link Encryption Mode message (ID 0x8B, Security category) to the message
 * framework. It pairs GetLinkEncryptionModeRequest with GetLinkEncryptionModeResponse and offers
 * converters, both tagged 0x8C, from a get request to a set response and from a get response to a
 * set request. TargetLink is the ID field shared by request and response, while Mode and
 * KeyExchangeTimeout appear only in the response.
 */
#region
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#endregion

/* Generated code, do not modify! If you need to change this file, make and register a 
 * MessageDescriptor extension in Ixnedex.Host.MessageFramework.HostMessageDescriptorRegistry.
 */

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetLinkEncryptionModeDescriptor : MessageDescriptor
  {
    public GetLinkEncryptionModeDescriptor() :
        base(typeof(GetLinkEncryptionModeRequest), typeof(GetLinkEncryptionModeResponse), 0x8B,
        "GetLinkEncryptionMode", "Get Link Encryption Mode", "Manage encryption mode and key exchange "
        + "timeout for link", Categories.Security)
    {
    }

    /// <summary>
    /// ToSetResponse below only calls the request's own ToSetResponse, so the rules for copying
    /// fields into the set message live on the request class, not here.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<GetLinkEncryptionModeRequest, SetLinkEncryptionModeResponse>(
              "Set Link Encryption Mode Response", 0x8C, ToSetResponse)
        };
      }
    }

    /// <summary>
    /// Mirrors RequestConverters: a received get response becomes a SetLinkEncryptionModeRequest,
    /// so a configuration that was read can be sent back as a set.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<GetLinkEncryptionModeResponse, SetLinkEncryptionModeRequest>(
              "Set Link Encryption Mode Request", 0x8C, ToSetRequest)
        };
      }
    }

    private static SetLinkEncryptionModeResponse ToSetResponse(GetLinkEncryptionModeRequest source)
    {
      return source.ToSetResponse();
    }

    private static SetLinkEncryptionModeRequest ToSetRequest(GetLinkEncryptionModeResponse source)
    {
      return source.ToSetRequest();
    }

    /// <summary>
    /// TargetLink is listed once, even though it lives on both request and response, because its
    /// one descriptor handles both parent types.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor(),
        new GetLinkEncryptionMode_Response_ModeFieldDescriptor(),
        new GetLinkEncryptionMode_Response_KeyExchangeTimeoutFieldDescriptor()
      };
    }

    /// <summary>
    /// TargetLink is the only ID field and the only value that picks which link the exchange is
    /// about.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor()
      };
    }

    /// <summary>
    /// The request carries just the target link. The mode and timeout come back only in the
    /// response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor()};
    }

    /// <summary>
    /// Response fields repeat the full set, since the response echoes TargetLink alongside the
    /// values that were read.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor(),
        new GetLinkEncryptionMode_Response_ModeFieldDescriptor(),
        new GetLinkEncryptionMode_Response_KeyExchangeTimeoutFieldDescriptor()
      };
    }
  }

  #region "Private Classes"

  /// <summary>
  /// Uses the two-parent form of FieldDescriptor, with GetValue and SetValue overloads for the
  /// request base and the response base, so one descriptor serves TargetLink on both sides of the
  /// exchange.
  /// </summary>
  internal class GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress,GetLinkEncryptionModeRequestBase,
      GetLinkEncryptionModeResponseBase>
  {
    public GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() :
        base("TargetLink", "Target Link", "Target link MAC address")
    {
    }

    public override Utilities.MacAddress GetValue(GetLinkEncryptionModeRequestBase parent)
    {
      return parent.TargetLink;
    }

    public override void SetValue(GetLinkEncryptionModeRequestBase parent, Utilities.MacAddress value)
    {
      parent.TargetLink = value;
    }

    public override Utilities.MacAddress GetValue(GetLinkEncryptionModeResponseBase parent)
    {
      return parent.TargetLink;
    }

    public override void SetValue(GetLinkEncryptionModeResponseBase parent, Utilities.MacAddress value)
    {
      parent.TargetLink = value;
    }
  }

  /// <summary>
  /// Maps Mode on the response only. It is written back through SetValue when a response is edited
  /// before being converted to a set request.
  /// </summary>
  internal class GetLinkEncryptionMode_Response_ModeFieldDescriptor : FieldDescriptor<EncryptMode,GetLinkEncryptionModeResponseBase>
  {
    public GetLinkEncryptionMode_Response_ModeFieldDescriptor() : base("Mode", "Mode", "Mode to put the link into")
    {
    }

    public override EncryptMode GetValue(GetLinkEncryptionModeResponseBase parent)
    {
      return parent.Mode;
    }

    public override void SetValue(GetLinkEncryptionModeResponseBase parent, EncryptMode value)
    {
      parent.Mode = value;
    }
  }

  /// <summary>
  /// KeyExchangeTimeout is an unsigned 16-bit count of seconds, so values run from 0 to 65535.
  /// LinkEncryptionModeUtil starts it at 0.
  /// </summary>
  internal class GetLinkEncryptionMode_Response_KeyExchangeTimeoutFieldDescriptor : FieldDescriptor<UInt16,GetLinkEncryptionModeResponseBase>
  {
    public GetLinkEncryptionMode_Response_KeyExchangeTimeoutFieldDescriptor() :
        base("KeyExchangeTimeout", "Key Exchange Timeout", "Key exchange timeout for mode (seconds)")
    {
    }

    public override UInt16 GetValue(GetLinkEncryptionModeResponseBase parent)
    {
      return parent.KeyExchangeTimeout;
    }

    public override void SetValue(GetLinkEncryptionModeResponseBase parent, UInt16 value)
    {
      parent.KeyExchangeTimeout = value;
    }
  }

  #endregion
}
