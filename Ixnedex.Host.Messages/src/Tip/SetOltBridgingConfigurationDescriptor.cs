/*
 * Registers message 80 in the Classification category, pairing SetOltBridgingConfigurationRequest
 * with SetOltBridgingConfigurationResponse. It reuses the seven field descriptors of the Get
 * response for both the full field list and the request field list, so the Set request is
 * described with the same fields a Get response reports. Converters map each Set message to its
 * message-79 Get counterpart through instance methods on the message classes. No ID or response
 * field lists are overridden here, so those come from the base MessageDescriptor.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  internal class SetOltBridgingConfigurationDescriptor : MessageDescriptor
  {
    public SetOltBridgingConfigurationDescriptor()
      : base(typeof(SetOltBridgingConfigurationRequest),
             typeof(SetOltBridgingConfigurationResponse),
             80,
             "SetOltBridgingConfiguration",
             "Set OLT Bridging Configuration",
             "Manage OLT global bridging configuration parameters",
             Categories.Classification)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Turns a Set request into a message-79 Get response through the request's ToGetResponse
        // method.
        return new IMessageConverter[] {
                    new MessageConverter<
                      SetOltBridgingConfigurationRequest,
                      GetOltBridgingConfigurationResponse>(
                        "Get OLT Bridging Configuration Response",
                        79,
                        ToGetResponse),
                };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // Turns a Set response into a message-79 Get request through the response's ToGetRequest
        // method.
        return new IMessageConverter[] {
                    new MessageConverter<
                      SetOltBridgingConfigurationResponse,
                      GetOltBridgingConfigurationRequest>(
                        "Get OLT Bridging Configuration Request",
                        79,
                        ToGetRequest),
                };
      }
    }


    /// <summary>
    /// These static wrappers give the MessageConverter constructors method groups of the exact
    /// signature they take.
    /// </summary>
    static GetOltBridgingConfigurationResponse ToGetResponse(SetOltBridgingConfigurationRequest source)
    { return source.ToGetResponse(); }
    static GetOltBridgingConfigurationRequest ToGetRequest(SetOltBridgingConfigurationResponse source)
    { return source.ToGetRequest(); }


    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
                new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_FlagsFieldDescriptor(),
            };
    }

    /// <summary>
    /// Lists the same seven descriptors in the same order as GetAllFields. The two arrays are built
    /// separately, so a field added to one has to be added to the other to keep them equal.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
                new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_FlagsFieldDescriptor(),
            };
    }

  } // class SetOltBridgingConfigurationDescriptor
} // namespace Ixnedex.Host.Messages.Tip
