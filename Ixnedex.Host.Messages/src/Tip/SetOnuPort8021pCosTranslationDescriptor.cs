/*
 * Registers message 200 under port management with its request and response classes, and links it
 * to the get CoS translation message 199 in both directions. The request is described by four
 * fields (OnuPort, Reserved, TablesCount and Tables) taken from the get message's descriptors. The
 * response is described by OnuPort alone.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    class SetOnuPort8021pCosTranslationDescriptor : MessageDescriptor
    {
        public SetOnuPort8021pCosTranslationDescriptor()
            : base(typeof(SetOnuPort8021pCosTranslationRequest), typeof(SetOnuPort8021pCosTranslationResponse), 200, "SetOnuPort8021pCosTranslation", "Set ONU Port 802.1p CoS Translation", "Manage ONU port 802.1p CoS Translation", Categories.PortManagement)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a set request into a get response through the request's own
                // ToGetResponse, so the values that were set can be viewed in the get message's
                // response form.
                yield return new MessageConverter<SetOnuPort8021pCosTranslationRequest, GetOnuPort8021pCosTranslationResponse>("Get ONU Port 802.1p CoS Translation Response", 199, ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This is the reverse pairing: a set response becomes a get request for message
                // 199 through the response's own ToGetRequest.
                yield return new MessageConverter<SetOnuPort8021pCosTranslationResponse, GetOnuPort8021pCosTranslationRequest>("Get ONU Port 802.1p CoS Translation Request", 199, ToGetRequest);
            }
        }

        private static GetOnuPort8021pCosTranslationResponse ToGetResponse(SetOnuPort8021pCosTranslationRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOnuPort8021pCosTranslationRequest ToGetRequest(SetOnuPort8021pCosTranslationResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor();
            yield return new GetOnuPort8021pCosTranslation_Response_ReservedFieldDescriptor();
            yield return new GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor();
            yield return new GetOnuPort8021pCosTranslation_Response_TablesFieldDescriptor();
        }
        /// <summary>
        /// OnuPort is the only ID field, the value that names which ONU port a request and its
        /// reply refer to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor();
            yield return new GetOnuPort8021pCosTranslation_Response_ReservedFieldDescriptor();
            yield return new GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor();
            yield return new GetOnuPort8021pCosTranslation_Response_TablesFieldDescriptor();
        }
        /// <summary>
        /// Only OnuPort is listed here, unlike the four request fields, so Reserved, TablesCount
        /// and Tables are not described on the response side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor();
        }
    }

    #endregion
}
