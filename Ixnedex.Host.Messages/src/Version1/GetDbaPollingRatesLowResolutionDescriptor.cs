/*
 * Registers the low-resolution DBA polling-rate query with the message framework. It ties the
 * request and response types to message ID 0x006f, together with their names, description and the
 * SlaControl category. It also declares how each side turns into its counterpart under ID 0x0070:
 * the request becomes a Set response and the response becomes a Set request. The one field it
 * lists, Rates, lives only on the response.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    class GetDbaPollingRatesLowResolutionDescriptor : MessageDescriptor
    {
        #region Construction
        /// <summary>
        /// The base expects its arguments in this order: request type, response type, ID, then the
        /// internal name, display name and description.
        /// </summary>
        public GetDbaPollingRatesLowResolutionDescriptor()
            : base(
                typeof(GetDbaPollingRatesLowResolutionRequest),
                typeof(GetDbaPollingRatesLowResolutionResponse),
                0x006f,
                "GetDbaPollingRatesLowResolution",
                "Get DBA Polling Rates, Low Resolution", 
                "Manage DBA polling rate (low-resolution ms)",
                Categories.SlaControl)
        {
        }
        #endregion Construction

        #region Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read builds a new one-element array; its converter wraps ToSetResponse
                // under ID 0x0070.
                return new IMessageConverter[]
                {
            new MessageConverter<GetDbaPollingRatesLowResolutionRequest, SetDbaPollingRatesLowResolutionResponse>("Set DBA Polling Rates, Low Resolution Response", 0x0070, ToSetResponse),
                };
            }
        }

        private static SetDbaPollingRatesLowResolutionResponse ToSetResponse(GetDbaPollingRatesLowResolutionRequest source)
        {
            return source.ToSetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors RequestConverters: a Get response becomes a Set request, and
                // ToSetRequest carries the rates across.
                return new IMessageConverter[]
                {
            new MessageConverter<GetDbaPollingRatesLowResolutionResponse, SetDbaPollingRatesLowResolutionRequest>("Set DBA Polling Rates, Low Resolution Request", 0x0070, ToSetRequest),
                };
            }
        }

        private static SetDbaPollingRatesLowResolutionRequest ToSetRequest(GetDbaPollingRatesLowResolutionResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion Converters

        #region Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
            new GetDbaPollingRatesLowResolution_Response_RatesFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request has no fields, so the response fields are the same single Rates descriptor
        /// that GetAllFields lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
            new GetDbaPollingRatesLowResolution_Response_RatesFieldDescriptor(),
            };
        }
        #endregion Fields
    }
}
