/*
 * Defines the reply to message 321, which sets ONU multicast switching, together with the
 * descriptor that registers the request/reply pair. The reply inherits from the Get request base,
 * so it holds only the TargetOnu ID field, and its Pack, Unpack and GetByteLength defer to that
 * base. The descriptor maps a set request to the Get response and a set reply to the Get request,
 * both message 320. It also splits the fields into ID, request and reply sets.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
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
  public class SetTelbezoOnuMulticastSwitchingResponse
  : GetTelbezoOnuMulticastSwitchingRequestBase, IMessageResponse, IEquatable<SetTelbezoOnuMulticastSwitchingResponse>
  {
    // Default constructor
    public SetTelbezoOnuMulticastSwitchingResponse(
    )

    {
      
    }

    // MessageID
    ushort IMessagePart.MessageID{get{return 321;}}

    // Methods
    public bool Equals(SetTelbezoOnuMulticastSwitchingResponse other)
    {
      // This class has no fields of its own, so the base decides equality.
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
    public SetTelbezoOnuMulticastSwitchingResponse Clone()
    {
      SetTelbezoOnuMulticastSwitchingResponse value = new SetTelbezoOnuMulticastSwitchingResponse();
      // TargetOnu is cloned so the copy holds its own instance rather than sharing one.
      value.TargetOnu = TargetOnu.Clone();
      return value;
    }
    object ICloneable.Clone()
    {
      return Clone();
    }

    // ToGetRequest
    public GetTelbezoOnuMulticastSwitchingRequest ToGetRequest()
    {
      // Builds a Get request for the same ONU, letting the current mode be read back after a set.
      GetTelbezoOnuMulticastSwitchingRequest message = new GetTelbezoOnuMulticastSwitchingRequest();
      message.TargetOnu = TargetOnu.Clone();
      return message;
    }
  }

  // Descriptor
  internal class SetTelbezoOnuMulticastSwitchingDescriptor
  : MessageDescriptor
  {
    /// <summary>
    /// Message ID 321 ties the two types together with their names, description and Telbezo
    /// category.
    /// </summary>
    public SetTelbezoOnuMulticastSwitchingDescriptor()
    :base(
      typeof(SetTelbezoOnuMulticastSwitchingRequest),
      typeof(SetTelbezoOnuMulticastSwitchingResponse),
      321,
      "SetTelbezoOnuMulticastSwitching",
      "Set Telbezo ONU Multicast Switching",
      "Manage TELBEZO ONU multicast switching parameters",
      Categories.Telbezo)
    {
    }

    // Converters
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Returns a fresh array on each read, holding one converter to Get response 320 that
        // relies on the request's ToGetResponse.
        return new IMessageConverter[]
        {
          new MessageConverter<
                SetTelbezoOnuMulticastSwitchingRequest,
                GetTelbezoOnuMulticastSwitchingResponse>(
            "Get Telbezo ONU Multicast Switching Response",
            320,
            ToGetResponse),
        };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // A set reply converts to Get request 320 for the same ONU.
        return new IMessageConverter[]
        {
          new MessageConverter<
                SetTelbezoOnuMulticastSwitchingResponse,
                GetTelbezoOnuMulticastSwitchingRequest>(
            "Get Telbezo ONU Multicast Switching Request",
            320,
            ToGetRequest),
        };
      }
    }
    /// <summary>
    /// Static wrappers give the converters method groups; the actual copying is done by the message
    /// classes.
    /// </summary>
    private static GetTelbezoOnuMulticastSwitchingResponse ToGetResponse(SetTelbezoOnuMulticastSwitchingRequest source)
    {
      return source.ToGetResponse();
    }
    private static GetTelbezoOnuMulticastSwitchingRequest ToGetRequest(SetTelbezoOnuMulticastSwitchingResponse source)
    {
      return source.ToGetRequest();
    }

    // Field Descriptors
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
        new GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor(),
      };
    }
    /// <summary>
    /// TargetOnu alone identifies which ONU a message is about.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
      };
    }
    /// <summary>
    /// Requests carry the ONU and the new Mode.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
        new GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor(),
      };
    }
    /// <summary>
    /// Replies carry only the ONU, matching the Get request base they reuse.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        
        new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
      };
    }
  }
}
