/*
 * Registers the AddTelbezoOnuClassification request and response pair under message number 285,
 * and lists what they convert to and which fields they expose. An add request converts to a get
 * response (284) or a delete request (311). An add response converts to a get request (284) or a
 * delete response (311). The field lists reuse the GetTelbezoOnuClassification field descriptors,
 * with TargetPort as the identifying field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  internal class AddTelbezoOnuClassificationDescriptor : MessageDescriptor
  {
    public AddTelbezoOnuClassificationDescriptor()
      : base(typeof(AddTelbezoOnuClassificationRequest), typeof(AddTelbezoOnuClassificationResponse), 285, "AddTelbezoOnuClassification", "Add Telbezo ONU Classification",
             "Manage ONU TELBEZO classification per port", Categories.Telbezo)
    { }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Each read builds new converter instances, each pairing a display name with a number: 284
        // for the get form and 311 for the delete form.
        return new IMessageConverter[]
        {
          new MessageConverter<AddTelbezoOnuClassificationRequest, GetTelbezoOnuClassificationResponse>("Get Telbezo ONU Classification Response", 284, ToGetResponse),
          new MessageConverter<AddTelbezoOnuClassificationRequest, DeleteTelbezoOnuClassificationRequest>("Delete Telbezo ONU Classification Request", 311, ToDeleteRequest),
        };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<AddTelbezoOnuClassificationResponse, GetTelbezoOnuClassificationRequest>("Get Telbezo ONU Classification Request", 284, ToGetRequest),
          new MessageConverter<AddTelbezoOnuClassificationResponse, DeleteTelbezoOnuClassificationResponse>("Delete Telbezo ONU Classification Response", 311, ToDeleteResponse),
        };
      }
    }

    /// <summary>
    /// These are method-group targets for the converters. Each one only calls the matching
    /// conversion method on the source message, so the mapping itself is done by the message types.
    /// </summary>
    private static GetTelbezoOnuClassificationResponse ToGetResponse(AddTelbezoOnuClassificationRequest source)
    { return source.ToGetResponse(); }
  
    private static DeleteTelbezoOnuClassificationRequest ToDeleteRequest(AddTelbezoOnuClassificationRequest source)
    { return source.ToDeleteRequest(); }
  
    private static GetTelbezoOnuClassificationRequest ToGetRequest(AddTelbezoOnuClassificationResponse source)
    { return source.ToGetRequest(); }
  
    private static DeleteTelbezoOnuClassificationResponse ToDeleteResponse(AddTelbezoOnuClassificationResponse source)
    { return source.ToDeleteResponse(); }
    
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // TargetPort, the rule count and the rules, each as a new descriptor instance on every call.
      return new IFieldDescriptor[]
      {
        new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor(),
        new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor(),
        new GetTelbezoOnuClassification_Response_RulesFieldDescriptor(),
      };
    }
  
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] { new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor() };
    }
  
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      // The request carries the same three fields as GetAllFields: target port, rule count and
      // rules.
      return new IFieldDescriptor[]
      {
        new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor(),
        new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor(),
        new GetTelbezoOnuClassification_Response_RulesFieldDescriptor(),
      };
    }
  
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      // The response lists only the target port, the same single field that GetIDFields returns.
      return new IFieldDescriptor[] { new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor() };
    }
  }
}
