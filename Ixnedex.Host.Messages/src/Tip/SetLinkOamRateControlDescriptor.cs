/*
 * Registers message 154 with the message framework, pairing SetLinkOamRateControlRequest with
 * SetLinkOamRateControlResponse and listing their fields and converters. The Set request carries
 * Link, MaxRate and MinRate, the same fields as a Get response. The Set response carries only
 * Link, like a Get request. The converters and field lists follow that pairing, and each one
 * builds a new array on every call.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  internal class SetLinkOamRateControlDescriptor : MessageDescriptor
  {
    public SetLinkOamRateControlDescriptor()
      : base(typeof(SetLinkOamRateControlRequest),
             typeof(SetLinkOamRateControlResponse),
             154,
             "SetLinkOamRateControl",
             "Set Link OAM Rate Control",
             "Manages OAM rate for a specific link",
             Categories.OnuManagement)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // A Set request converts to a message-153 Get response with the same link and rates,
        // through ToGetResponse.
        return new IMessageConverter[] {
                    new MessageConverter<
                      SetLinkOamRateControlRequest,
                      GetLinkOamRateControlResponse>(
                        "Get Link OAM Rate Control Response",
                        153,
                        ToGetResponse),
                };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // A Set response converts to a message-153 Get request carrying only its link.
        return new IMessageConverter[] {
                    new MessageConverter<
                      SetLinkOamRateControlResponse,
                      GetLinkOamRateControlRequest>(
                        "Get Link OAM Rate Control Request",
                        153,
                        ToGetRequest),
                };
      }
    }


    /// <summary>
    /// These static helpers only adapt the instance conversion methods to the delegate the
    /// converters take.
    /// </summary>
    static GetLinkOamRateControlResponse ToGetResponse(SetLinkOamRateControlRequest source)
    { return source.ToGetResponse(); }
    static GetLinkOamRateControlRequest ToGetRequest(SetLinkOamRateControlResponse source)
    { return source.ToGetRequest(); }


    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
                new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
                new GetLinkOamRateControl_Response_MinRateFieldDescriptor(),
            };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // Link is the only ID field, and the request's SendResult compares it between request and
      // response.
      return new IFieldDescriptor[] {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor()
            };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
                new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
                new GetLinkOamRateControl_Response_MinRateFieldDescriptor(),
            };
    }

    /// <summary>
    /// The response lists only Link, matching SetLinkOamRateControlResponse, which packs nothing
    /// else.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
                new GetLinkOamRateControl_IDField_LinkFieldDescriptor()
            };
    }

  } // class SetLinkOamRateControlDescriptor
} // namespace Ixnedex.Host.Messages.Tip
