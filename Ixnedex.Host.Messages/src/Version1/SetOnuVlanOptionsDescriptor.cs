/*
 * Registers message 164 with its request and response types, names, description and category, and
 * tells the framework how to map a set exchange onto the get messages with ID 163. A set request
 * becomes a get response holding the same four values, and a set response becomes a get request
 * holding only its Onu. The field lists reuse the GetOnuVlanOptions field descriptors: Onu is the
 * only ID field and the only response field, while a request carries all four.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
  internal class SetOnuVlanOptionsDescriptor : MessageDescriptor {
    public SetOnuVlanOptionsDescriptor()
        : base(
        typeof (SetOnuVlanOptionsRequest), typeof (SetOnuVlanOptionsResponse), 164,
        "SetOnuVlanOptions", "Set ONU VLAN Options", "Allows host to define VLAN type other than 0x8100 for ONU", Categories.NetworkParams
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
                   new MessageConverter<SetOnuVlanOptionsRequest, GetOnuVlanOptionsResponse>(
                       "Get ONU VLAN Options Response", 163,
                       ToGetResponse
                       ),
               };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
               {
                   new MessageConverter<SetOnuVlanOptionsResponse, GetOnuVlanOptionsRequest>(
                       "Get ONU VLAN Options Request", 163,
                       ToGetRequest
                       ),
               };
      }
    }

    /// <summary>
    /// Static wrappers hand the instance methods on the message classes to MessageConverter as its
    /// conversion function.
    /// </summary>
    private static GetOnuVlanOptionsResponse ToGetResponse( SetOnuVlanOptionsRequest source ) {
      return source.ToGetResponse();
    }

    private static GetOnuVlanOptionsRequest ToGetRequest( SetOnuVlanOptionsResponse source ) {
      return source.ToGetRequest();
    }


    /// <summary>
    /// Same four descriptors as GetRequestFields, since the response adds no field of its own.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      return new IFieldDescriptor[]
             {
                 new GetOnuVlanOptions_IDField_OnuFieldDescriptor(),
                 new GetOnuVlanOptions_Response_AltEthTypeFieldDescriptor(),
                 new GetOnuVlanOptions_Response_UseUpFieldDescriptor(),
                 new GetOnuVlanOptions_Response_UseDownFieldDescriptor()
             };
    }

    /// <summary>
    /// Onu as the ID field matches SetOnuVlanOptionsRequest.SendResult, which throws when the
    /// response's Onu differs from the request's.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
      return new IFieldDescriptor[]
               {
                   new GetOnuVlanOptions_IDField_OnuFieldDescriptor()
               };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
      return new IFieldDescriptor[]
             {
                 new GetOnuVlanOptions_IDField_OnuFieldDescriptor(),
                 new GetOnuVlanOptions_Response_AltEthTypeFieldDescriptor(),
                 new GetOnuVlanOptions_Response_UseUpFieldDescriptor(),
                 new GetOnuVlanOptions_Response_UseDownFieldDescriptor()
             };
    }

    /// <summary>
    /// Only Onu, because SetOnuVlanOptionsResponse carries nothing but the inherited Onu.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      return new IFieldDescriptor[]
             {
                 new GetOnuVlanOptions_IDField_OnuFieldDescriptor(),
             };
    }
  }
}
