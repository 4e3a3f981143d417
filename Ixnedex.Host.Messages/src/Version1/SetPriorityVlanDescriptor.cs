/*
 * Registers message 126 with its request and response types, names, description and Classification
 * category, and maps a set exchange onto the get messages with ID 125. A set request converts to a
 * get response with all seven values, and a set response converts to a get request carrying only
 * its Link. Link is the only ID field and the only response field, while the request and
 * all-fields lists hold seven descriptors from the GetPriorityVlan family.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
  internal class SetPriorityVlanDescriptor : MessageDescriptor {
    public SetPriorityVlanDescriptor()
        : base(
        typeof (SetPriorityVlanRequest), typeof (SetPriorityVlanResponse), 126,
        "SetPriorityVlan", "Set Priority VLAN", "Link Priority VLAN", Categories.Classification
        )
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // A new array and converter are built on every read of this property.
        return new IMessageConverter[]
               {
                   new MessageConverter<SetPriorityVlanRequest, GetPriorityVlanResponse>(
                       "Get Priority VLAN Response", 125,
                       ToGetResponse
                       ),
               };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // The response converter goes the other way: a set response becomes a get request with
        // message ID 125.
        return new IMessageConverter[]
               {
                   new MessageConverter<SetPriorityVlanResponse, GetPriorityVlanRequest>(
                       "Get Priority VLAN Request", 125,
                       ToGetRequest
                       ),
               };
      }
    }

    /// <summary>
    /// Static wrappers hand the instance methods on the message classes to MessageConverter as its
    /// conversion function.
    /// </summary>
    private static GetPriorityVlanResponse ToGetResponse( SetPriorityVlanRequest source ) {
      return source.ToGetResponse();
    }

    private static GetPriorityVlanRequest ToGetRequest( SetPriorityVlanResponse source ) {
      return source.ToGetRequest();
    }


    /// <summary>
    /// Same seven descriptors as GetRequestFields, since the response adds no field of its own.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      return new IFieldDescriptor[]
             {
                 new GetPriorityVlan_IDField_LinkFieldDescriptor(),
                 new GetPriorityVlan_Response_NetVidFieldDescriptor(),
                 new GetPriorityVlan_Response_UpCosFieldDescriptor(),
                 new GetPriorityVlan_Response_PriSelectFieldDescriptor(),
                 new GetPriorityVlan_Response_MinPriFieldDescriptor(),
                 new GetPriorityVlan_Response_MaxPriFieldDescriptor(),
                 new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor()
             };
    }

    /// <summary>
    /// Link as the ID field matches SetPriorityVlanRequest.SendResult, which throws when the
    /// response's Link differs from the request's.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
      return new IFieldDescriptor[]
               {
                   new GetPriorityVlan_IDField_LinkFieldDescriptor()
               };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
      return new IFieldDescriptor[]
             {
                 new GetPriorityVlan_IDField_LinkFieldDescriptor(),
                 new GetPriorityVlan_Response_NetVidFieldDescriptor(),
                 new GetPriorityVlan_Response_UpCosFieldDescriptor(),
                 new GetPriorityVlan_Response_PriSelectFieldDescriptor(),
                 new GetPriorityVlan_Response_MinPriFieldDescriptor(),
                 new GetPriorityVlan_Response_MaxPriFieldDescriptor(),
                 new GetPriorityVlan_Response_TransmitNonTosFieldDescriptor()
             };
    }

    /// <summary>
    /// Only Link, because SetPriorityVlanResponse carries nothing else.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      return new IFieldDescriptor[]
             {
                 new GetPriorityVlan_IDField_LinkFieldDescriptor(),
             };
    }
  }
}
