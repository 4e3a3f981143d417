#region Using Directives

using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Descriptor for the Get ONU Rules Advanced message type
  /// </summary>
  internal class GetOnuRulesAdvancedDescriptor : MessageDescriptor
  {

    /// <summary>
    /// Initialize an instance of the message type
    /// </summary>
    public GetOnuRulesAdvancedDescriptor() : base(typeof(GetOnuRulesAdvancedRequest), typeof(GetOnuRulesAdvancedResponse), 182, "GetOnuRulesAdvanced", "Get ONU Rules Advanced", "Manage ONU rules", Categories.Classification) { }

    #region Message Converters

    /// <summary>
    /// Enumerate all supported conversions for an incoming message to an outgoing message
    /// </summary>
public override IEnumerable<IMessageConverter> RequestConverters {
      // A get request can be turned into an empty-bodied set or delete response that carries the
      // same port.
      get {
        return new IMessageConverter[] {
          new MessageConverter<GetOnuRulesAdvancedRequest, SetOnuRulesAdvancedResponse>("Set ONU Rules Advanced Response", 183,  new MessagePartConverter<GetOnuRulesAdvancedRequest, SetOnuRulesAdvancedResponse>(ToSetResponse)),
          new MessageConverter<GetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedResponse>("Delete ONU Rules Advanced Response", 184,  new MessagePartConverter<GetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedResponse>(ToDeleteResponse))
        };
      }
    }

    /// <summary>
    /// Enumerate all supported conversions for an incoming message to an outgoing message
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters {
      // A get response can be turned into a set or delete request that carries the port, flags and
      // rules it returned.
      get {
        return new IMessageConverter[] {
          new MessageConverter<GetOnuRulesAdvancedResponse, SetOnuRulesAdvancedRequest>("Set ONU Rules Advanced Request", 183,  new MessagePartConverter<GetOnuRulesAdvancedResponse, SetOnuRulesAdvancedRequest>(ToSetRequest)),
          new MessageConverter<GetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedRequest>("Delete ONU Rules Advanced Request", 184,  new MessagePartConverter<GetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedRequest>(ToDeleteRequest))
        };
      }
    }

    private static SetOnuRulesAdvancedResponse ToSetResponse(GetOnuRulesAdvancedRequest source) {
      return source.ToSetResponse();
    }

    private static DeleteOnuRulesAdvancedResponse ToDeleteResponse(GetOnuRulesAdvancedRequest source) {
      return source.ToDeleteResponse();
    }

    private static SetOnuRulesAdvancedRequest ToSetRequest(GetOnuRulesAdvancedResponse source) {
      return source.ToSetRequest();
    }

    private static DeleteOnuRulesAdvancedRequest ToDeleteRequest(GetOnuRulesAdvancedResponse source) {
      return source.ToDeleteRequest();
    }
    #endregion // Converters

    /// <summary>
    /// Enumerate all field descriptors for this message type
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      // All the fields of request and response together, with OnuPort listed once because both
      // share it.
      return new IFieldDescriptor[] {
          new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
          new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(),
          new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(),
          new GetOnuRulesAdvanced_Response_RulesFieldDescriptor()
        };
    }

    /// <summary>
    /// Enumerate all ID fields for this message type
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
      // OnuPort is the only key, and it is what SendResult checks between request and reply.
      return new IFieldDescriptor[] {
          new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor()
        };
    }

    /// <summary>
    /// Enumerate the Request field descriptors for this message type
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
      return new IFieldDescriptor[] {
          new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor()
        };
    }

    /// <summary>
    /// Enumerate the Response field descriptors for this message type
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      return new IFieldDescriptor[] {
          new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(),
          new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(),
          new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(),
          new GetOnuRulesAdvanced_Response_RulesFieldDescriptor()
        };
    }
  }
}
