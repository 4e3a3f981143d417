/*
 * Pairs the set configuration message with its get counterpart through two converters and lists
 * the fields the set request carries. Enabled, TelbezoOui and Reserved are the only fields, and
 * all three travel in the request while the response carries none. Unlike the other set
 * descriptors shown, no ID or response field lists are overridden, and the send path makes no ID
 * check.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 0x00ec/0x00ed, which switches the OLT's TELBEZO interop mode on or off.
    /// </summary>
    internal class SetTelbezoConfigurationDescriptor : MessageDescriptor
    {
        public SetTelbezoConfigurationDescriptor()
            :
                base(typeof(SetTelbezoConfigurationRequest), typeof(SetTelbezoConfigurationResponse), (ushort) 0x00ed,
                     "SetTelbezoConfiguration", "TELBEZO Set Configuration",  "Manage OLT TELBEZO interop mode" , Categories.Telbezo)
        {
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Maps a set request to a get response under 0x00ec by copying its three fields
            // through SetTelbezoConfigurationRequest.ToGetResponse.
            get { yield return new MessageConverter<SetTelbezoConfigurationRequest, GetTelbezoConfigurationResponse>("TELBEZO Get Configuration Response",(ushort) 0x00ec,ToGetResponse); }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // The set response holds no fields, so the get request produced from it is an empty
            // one.
            get { yield return new MessageConverter<SetTelbezoConfigurationResponse, GetTelbezoConfigurationRequest>("TELBEZO Get Configuration Request", (ushort) 0x00ec, ToGetRequest); }
        }
        private static GetTelbezoConfigurationResponse ToGetResponse(SetTelbezoConfigurationRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetTelbezoConfigurationRequest ToGetRequest(SetTelbezoConfigurationResponse source)
        {
            return source.ToGetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezoConfiguration_Response_EnabledFieldDescriptor();
            yield return new GetTelbezoConfiguration_Response_TelbezoOuiFieldDescriptor();
            yield return new GetTelbezoConfiguration_Response_ReservedFieldDescriptor();
        }
        /// <summary>
        /// Identical to GetAllFields, since every field is sent in the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezoConfiguration_Response_EnabledFieldDescriptor();
            yield return new GetTelbezoConfiguration_Response_TelbezoOuiFieldDescriptor();
            yield return new GetTelbezoConfiguration_Response_ReservedFieldDescriptor();
        }
    }
}
