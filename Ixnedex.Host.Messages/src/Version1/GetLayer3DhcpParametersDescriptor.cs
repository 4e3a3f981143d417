/*
 * Describes message 166, pairing GetLayer3DhcpParametersRequest with
 * GetLayer3DhcpParametersResponse under the Layer3 category. It also tells the message framework
 * how each side converts into the matching Set message 167, and which field descriptors expose the
 * response's values. The converter properties and field methods build a fresh array on every call,
 * so each caller gets new converter and descriptor instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Descriptor instance for the GetLayer3DhcpParameters message
  /// </summary>
  internal class GetLayer3DhcpParametersDescriptor : MessageDescriptor
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLayer3DhcpParametersDescriptor()
      : base(
      typeof(GetLayer3DhcpParametersRequest),
      typeof(GetLayer3DhcpParametersResponse),
      (ushort)166, 
      "GetLayer3DhcpParameters", 
      "Get Layer 3 DHCP Parameters", 
      "OLT L3/DHCP parameters",
      Categories.Layer3)
    {
    }

    /// <summary>
    /// Return all declared converters for this request type
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      // The request carries no fields, so converting it yields an empty
      // SetLayer3DhcpParametersResponse. The 167 here is the id of the target message, not of this
      // one.
      get { return(new IMessageConverter[] {
              
      new MessageConverter<GetLayer3DhcpParametersRequest, SetLayer3DhcpParametersResponse>(
      "Set Layer 3 DHCP Parameters Response", (ushort)167,
          new MessagePartConverter<GetLayer3DhcpParametersRequest, SetLayer3DhcpParametersResponse>(ToSetResponse))
              }); 
      }
    }

    /// <summary>
    /// Return all declared converters for this response type
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      // Turning a received Get response into a Set request copies every setting, with RelayAgentSa
      // cloned so that editing the new request leaves the response unchanged.
      get { return(new IMessageConverter[] {
              
      new MessageConverter<GetLayer3DhcpParametersResponse, SetLayer3DhcpParametersRequest>(
      "Set Layer 3 DHCP Parameters Request", (ushort)167,
          new MessagePartConverter<GetLayer3DhcpParametersResponse, SetLayer3DhcpParametersRequest>(ToSetRequest))
              }); 
      }
    }

    /// <summary>
    /// Static adapter so the delegate can be built without an instance; it forwards to the
    /// request's own conversion method.
    /// </summary>
    private static SetLayer3DhcpParametersResponse ToSetResponse(GetLayer3DhcpParametersRequest source)
    {
      return(source.ToSetResponse());
    }
    
    /// <summary>
    /// Same pattern for the response side, forwarding to
    /// GetLayer3DhcpParametersResponse.ToSetRequest.
    /// </summary>
    private static SetLayer3DhcpParametersRequest ToSetRequest(GetLayer3DhcpParametersResponse source)
    {
      return(source.ToSetRequest());
    }


    /// <summary>
    /// Return all field descriptors
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Lists descriptors in the response's field order, Mode through Reserved. The request has no
      // fields, so this list matches GetResponseFields, and both change together when a response
      // field is added.
      return(new IFieldDescriptor[]  {
    
    new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_ExtendedOptionsFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor(),  });
    }

    /// <summary>
    /// Return all fields in the response message
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      // Each descriptor gets or sets one property of GetLayer3DhcpParametersResponseBase, letting
      // generic code read and write values by field name.
      return(new IFieldDescriptor[]  {
    
    new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_ExtendedOptionsFieldDescriptor(), 
    new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor(),  });
    }
  }
}
