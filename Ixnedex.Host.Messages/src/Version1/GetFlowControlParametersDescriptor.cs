/*
 * Describes message 14 to the message framework: its request and response types, display text and
 * port-management category. Two converters turn a Get request into a Set response and a Get
 * response into a Set request, both under message id 15. Each converter hands the work to the
 * message class's own ToSetResponse or ToSetRequest. The field lists expose three UInt16 response
 * values through their descriptors, and the request contributes no fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
  using MessageLib = Ixnedex.Host.MessageFramework.MessageLib;

  #pragma warning disable 1591

  #region Api
  internal class GetFlowControlParametersDescriptor : MessageDescriptor {

    public GetFlowControlParametersDescriptor()
      : base(requestType: typeof(GetFlowControlParametersRequest), 
      responseType: typeof(GetFlowControlParametersResponse),
      messageId: 14, 
      name: "GetFlowControlParameters", 
      displayName: "Get Flow Control Parameters", 
      description: "Manage OLT flow control parameters", 
      category: Categories.PortManagement) {}

    /// <summary>
    /// Each read of the property builds a new one-element array. The converter's messageId 15 is
    /// the id of the Set message it produces, not of this Get message.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters {
      get { return new IMessageConverter[] { 
        new MessageConverter<GetFlowControlParametersRequest, SetFlowControlParametersResponse>(displayName: "Set Flow Control Parameters Response", messageId: 15, 
        converter: new MessagePartConverter<GetFlowControlParametersRequest, SetFlowControlParametersResponse>(ToSetResponse)), }; }
    }

    /// <summary>
    /// This mirrors RequestConverters: a received Get response becomes a Set request, so the values
    /// that were read can be written back.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters {
      get { return new IMessageConverter[] { 
        new MessageConverter<GetFlowControlParametersResponse, SetFlowControlParametersRequest>(displayName: "Set Flow Control Parameters Request", messageId: 15, 
        converter: new MessagePartConverter<GetFlowControlParametersResponse, SetFlowControlParametersRequest>(ToSetRequest)), }; }
    }

    /// <summary>
    /// Static adapters let the MessagePartConverter delegates call the instance conversion methods
    /// on the source message.
    /// </summary>
    private static SetFlowControlParametersResponse ToSetResponse(GetFlowControlParametersRequest source) {
        return source.ToSetResponse();
    }

    private static SetFlowControlParametersRequest ToSetRequest(GetFlowControlParametersResponse source) {
        return source.ToSetRequest();
    }

    /// <summary>
    /// This returns the same three descriptors as GetResponseFields, because the request adds none.
    /// Each call creates fresh descriptor instances.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      IFieldDescriptor[] ret = new IFieldDescriptor[]{
        new GetFlowControlParameters_Response_QueueSizeFieldDescriptor(),
        new GetFlowControlParameters_Response_HighWmFieldDescriptor(),
        new GetFlowControlParameters_Response_LowLmFieldDescriptor(),
      };
      return ret;
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      IFieldDescriptor[] ret = new IFieldDescriptor[]{
        new GetFlowControlParameters_Response_QueueSizeFieldDescriptor(),
        new GetFlowControlParameters_Response_HighWmFieldDescriptor(),
        new GetFlowControlParameters_Response_LowLmFieldDescriptor(),
      };
      return ret;
    }

  }
  #endregion Api

  #pragma warning restore 1591
}
