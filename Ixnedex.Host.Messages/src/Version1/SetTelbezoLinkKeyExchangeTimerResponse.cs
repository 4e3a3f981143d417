/*
 * Defines the reply to message 231 and the descriptor that registers the request/reply pair. The
 * reply reuses the Get request base, so it carries only the TargetLink ID field and adds nothing
 * to packing, unpacking or length. The descriptor supplies two converters, both to message 230:
 * one maps a set request to the matching Get response, the other maps a set reply to the matching
 * Get request. It also lists which fields belong to the ID, the request and the reply.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Collections;

using OltCommunicationLib;

using Ixnedex.Host.MessageAbstractions;
using Ixnedex.Host.MessageConversion;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageMetadata;
using Ixnedex.Host.MessageSerialization;
using Ixnedex.Host.MessageUtilities;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  // Message
  public class SetTelbezoLinkKeyExchangeTimerResponse
  : GetTelbezoLinkKeyExchangeTimerRequestBase, IMessageResponse, IEquatable<SetTelbezoLinkKeyExchangeTimerResponse>
  {
    // Default constructor
    public SetTelbezoLinkKeyExchangeTimerResponse(
    )

    {
      
    }

    // MessageID
    ushort IMessagePart.MessageID{get{return 231;}}

    // Methods
    public bool Equals(SetTelbezoLinkKeyExchangeTimerResponse other)
    {
      // No fields are declared here, so the base decides equality.
      if ((object)other == null) return false;
      return base.Equals(other);
    }

    // Packing
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    // Unpacking
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    // GetByteLength
    public override int GetByteLength()
    {
      int total = base.GetByteLength();
      return total;
    }

    // Structure
    public SetTelbezoLinkKeyExchangeTimerResponse Clone()
    {
      SetTelbezoLinkKeyExchangeTimerResponse value = new SetTelbezoLinkKeyExchangeTimerResponse();
      // Only TargetLink is copied because it is the reply's only field, and it is cloned rather
      // than shared.
      value.TargetLink = TargetLink.Clone();
      return value;
    }
    object ICloneable.Clone()
    {
      return Clone();
    }

    // ToGetRequest
    public GetTelbezoLinkKeyExchangeTimerRequest ToGetRequest()
    {
      // Turns the reply into a Get request for the same link, so the timer can be read back;
      // ResponseConverters reaches this through ToGetRequest below.
      GetTelbezoLinkKeyExchangeTimerRequest message = new GetTelbezoLinkKeyExchangeTimerRequest();
      message.TargetLink = TargetLink.Clone();
      return message;
    }
  }

  // Descriptor
  internal class SetTelbezoLinkKeyExchangeTimerDescriptor
  : MessageDescriptor
  {
    /// <summary>
    /// Binds both message types to ID 231, together with the internal name, display name,
    /// description and Telbezo category.
    /// </summary>
    public SetTelbezoLinkKeyExchangeTimerDescriptor()
    :base(
      typeof(SetTelbezoLinkKeyExchangeTimerRequest),
      typeof(SetTelbezoLinkKeyExchangeTimerResponse),
      231,
      "SetTelbezoLinkKeyExchangeTimer",
      "Set Telbezo Link Key Exchange Timer",
      "Manage TELBEZO key exchange timer parameters",
      Categories.Telbezo)
    {
    }

    // Converters
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // A new array is built on every read, holding one converter that turns a set request into
        // Get response 230 through the request's own ToGetResponse.
        return new IMessageConverter[]
        {
          new MessageConverter<
                SetTelbezoLinkKeyExchangeTimerRequest,
                GetTelbezoLinkKeyExchangeTimerResponse>(
            "Get Telbezo Link Key Exchange Timer Response",
            230,
            ToGetResponse),
        };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // Mirror of the request side: a set reply becomes Get request 230 for the same link.
        return new IMessageConverter[]
        {
          new MessageConverter<
                SetTelbezoLinkKeyExchangeTimerResponse,
                GetTelbezoLinkKeyExchangeTimerRequest>(
            "Get Telbezo Link Key Exchange Timer Request",
            230,
            ToGetRequest),
        };
      }
    }
    /// <summary>
    /// Static wrappers let the converters take method groups; the field copying itself lives on the
    /// message classes.
    /// </summary>
    private static GetTelbezoLinkKeyExchangeTimerResponse ToGetResponse(SetTelbezoLinkKeyExchangeTimerRequest source)
    {
      return source.ToGetResponse();
    }
    private static GetTelbezoLinkKeyExchangeTimerRequest ToGetRequest(SetTelbezoLinkKeyExchangeTimerResponse source)
    {
      return source.ToGetRequest();
    }

    // Field Descriptors
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
        new GetTelbezoLinkKeyExchangeTimer_Response_TimerFieldDescriptor(),
      };
    }
    /// <summary>
    /// TargetLink is the only ID field, the same value SendResult compares between request and
    /// reply.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
      };
    }
    /// <summary>
    /// The request carries both the link and the new timer value.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
        new GetTelbezoLinkKeyExchangeTimer_Response_TimerFieldDescriptor(),
      };
    }
    /// <summary>
    /// The reply echoes only the link, matching its base, which holds no timer.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
      };
    }
  }
}
