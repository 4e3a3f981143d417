/*
 * Describes the GetOnuGpioData message to the message framework. It ties the request and response
 * classes to their message id, name and category, and lists which fields each side carries. It
 * also offers converters that turn a get request into a set response and a get response into a set
 * request. The converters forward to conversion methods on the message classes, which clone the
 * ONU address rather than share it.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// GetOnuGpioDataDescriptor MessageDescriptor
  /// </summary>
  internal class GetOnuGpioDataDescriptor : MessageDescriptor
  {
    /// <summary>
    /// Registers GetOnuGpioDataRequest and GetOnuGpioDataResponse under the one GetOnuGpioData id,
    /// so both directions of the exchange are found through this descriptor.
    /// </summary>
    public GetOnuGpioDataDescriptor()
      : base(typeof(GetOnuGpioDataRequest), //requestType
             typeof(GetOnuGpioDataResponse), //responseType
             OnuLowLevelMessagesIds.GetOnuGpioData, //messageId
             "GetOnuGpioData", //name
             "Get ONU GPIO Data", //displayname
             "ONU GPIO data", //description
             Categories.OnuLowLevel //category
            )
    {
    }
    public override IEnumerable<IMessageConverter> RequestConverters
    {
        get
        {
            // A new array is built on each read. The single converter is labelled with the
            // SetOnuGpioData id because its output is a SetOnuGpioDataResponse carrying the
            // request's Onu and RequestPorts.
            return new IMessageConverter[]
            {
                new MessageConverter<GetOnuGpioDataRequest, SetOnuGpioDataResponse>(
                    "Set ONU GPIO Data Response",              //name
                    OnuLowLevelMessagesIds.SetOnuGpioData,     //messageId
                    new MessagePartConverter<GetOnuGpioDataRequest, SetOnuGpioDataResponse>(ToSetResponse)),
             };
        }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
        get
        {
            // Mirror of the request side: a received GetOnuGpioDataResponse becomes a
            // SetOnuGpioDataRequest with Onu, RequestPorts and ReqPortsStatus copied across.
            return new IMessageConverter[]
            {
                new MessageConverter<GetOnuGpioDataResponse, SetOnuGpioDataRequest>(
                    "Set ONU GPIO Data Request",              //name
                    OnuLowLevelMessagesIds.SetOnuGpioData,     //messageId
                    new MessagePartConverter<GetOnuGpioDataResponse, SetOnuGpioDataRequest>(ToSetRequest))
            };
        }
    }
    /// <summary>
    /// Static adapters matching the MessagePartConverter delegate shape; the copying itself is done
    /// by the methods on the message classes.
    /// </summary>
    private static SetOnuGpioDataResponse ToSetResponse(GetOnuGpioDataRequest source)
    {
        return source.ToSetResponse();
    }
    private static SetOnuGpioDataRequest ToSetRequest(GetOnuGpioDataResponse source)
    {
        return source.ToSetRequest();
    }
    /// <see cref="MessageDescriptor.GetAllFields" />
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
    // Every field of the exchange, in wire order: Onu and RequestPorts, which both sides carry,
    // then ReqPortsStatus from the response.
    return new IFieldDescriptor[]{
                new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor(),
                };
    }
    /// <see cref="MessageDescriptor.GetIDFields" />
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
    // The ID fields are the two that SendResult requires to match between request and response; a
    // response with a different Onu or RequestPorts raises IDFieldMismatchException.
    return new IFieldDescriptor[]{
                new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                };
    }
    /// <see cref="MessageDescriptor.GetRequestFields" />
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
    return new IFieldDescriptor[]{
                new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                };
    }
    /// <see cref="MessageDescriptor.GetResponseFields" />
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
    // The response repeats the ID fields ahead of ReqPortsStatus, the same order
    // GetOnuGpioDataResponseBase.Pack writes them.
    return new IFieldDescriptor[]{
                new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor(),
                };
    }
  }
}
