/*
 * Describes the get-advertised-report-mode message pair to the message framework. The descriptor
 * ties the request and response types to message ID 0x019F and marks the message as varying by the
 * selected PON. Its converters turn a get request into a set response and a get response into a
 * set request, both tagged with ID 0x01A0. Its one field, Mode, is declared among all fields and
 * response fields only.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
/// <summary>
/// Descriptor for GetAdvertisedReportModeRequest and GetAdvertisedReportModeResponse
/// </summary>
internal class GetAdvertisedReportModeDescriptor : MessageDescriptor
{
    public GetAdvertisedReportModeDescriptor() : base(typeof(GetAdvertisedReportModeRequest), typeof(GetAdvertisedReportModeResponse), 0x019F, "GetAdvertisedReportMode", "Get Advertised Report Mode", "Change advertised report mode", Categories.Developer)
    { }

    #region Options

    public override MessageOptions Options
    {
        get { return MessageOptions.VariesBySelectedPon; }
    }

    #endregion

    #region Converters

    #region RequestConverters

    public override IEnumerable<IMessageConverter> RequestConverters
    {
        get
        {
            // Each converter pairs a source type with a target type, a display name, the target
            // message ID 0x01A0 and a static method that does the conversion; the mapping itself
            // lives in the request's ToSetResponse.
            return new[] {
                new MessageConverter<GetAdvertisedReportModeRequest, SetAdvertisedReportModeResponse>("Set Advertised Report Mode Response", 0x01A0, ToSetResponse),
            };
        }
    }

    private static SetAdvertisedReportModeResponse ToSetResponse(GetAdvertisedReportModeRequest source)
    {
        return source.ToSetResponse();
    }

    #endregion

    #region ResponseConverters

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
        get
        {
            return new[] {
                new MessageConverter<GetAdvertisedReportModeResponse, SetAdvertisedReportModeRequest>("Set Advertised Report Mode Request", 0x01A0, ToSetRequest),
            };
        }
    }

    /// <summary>
    /// Delegates to the response's own ToSetRequest, so a value read back with the get can be
    /// turned into a set request.
    /// </summary>
    private static SetAdvertisedReportModeRequest ToSetRequest(GetAdvertisedReportModeResponse source)
    {
        return source.ToSetRequest();
    }

    #endregion

    #endregion

    #region Fields

    #region AllFields

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
        return new IFieldDescriptor[] {
            new GetAdvertisedReportMode_Response_ModeFieldDescriptor(),
        };
    }

    #endregion

    #region ResponseFields

    /// <summary>
    /// GetRequestFields is not overridden, so the request's field list is left to the base
    /// descriptor.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
        return new IFieldDescriptor[] {
            new GetAdvertisedReportMode_Response_ModeFieldDescriptor(),
        };
    }

    #endregion

    #endregion
}

#region FieldDescriptors

/// <summary>
/// Descriptor for the GetAdvertisedReportModeResponseBase.Mode field
/// </summary>
internal class GetAdvertisedReportMode_Response_ModeFieldDescriptor : FieldDescriptor<EponReportModes, GetAdvertisedReportModeResponseBase>
{
    /// <summary>
    /// Typed against GetAdvertisedReportModeResponseBase, so the getter and setter serve any class
    /// deriving from it.
    /// </summary>
    public GetAdvertisedReportMode_Response_ModeFieldDescriptor() : base("Mode", "Mode", "Report mode")
    { }

    #region Methods

    #region GetValue

    public override EponReportModes GetValue(GetAdvertisedReportModeResponseBase parent)
    {
        return parent.Mode;
    }

    #endregion

    #region SetValue

    public override void SetValue(GetAdvertisedReportModeResponseBase parent, EponReportModes value)
    {
        parent.Mode = value;
    }

    #endregion

    #endregion
}

#endregion
}
