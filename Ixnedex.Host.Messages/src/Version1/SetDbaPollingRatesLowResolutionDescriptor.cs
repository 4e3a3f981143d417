using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for SetDbaPollingRatesLowResolution messages.
    /// </summary>
    internal class SetDbaPollingRatesLowResolutionDescriptor
        : MessageDescriptor
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SetDbaPollingRatesLowResolutionDescriptor"/> class.
        /// </summary>
        public SetDbaPollingRatesLowResolutionDescriptor()
            : base(
                typeof (SetDbaPollingRatesLowResolutionRequest), 
                typeof (SetDbaPollingRatesLowResolutionResponse), 
                112, 
                "SetDbaPollingRatesLowResolution", 
                "Set DBA Polling Rates, Low Resolution", 
                "Manage DBA polling rate (low-resolution ms)", 
                Categories.SlaControl
            )
        {
        }

        /// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>
        /// The request converters.
        /// </value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // 111 is the identifier of the matching get message, one below the set identifier
                // 112.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDbaPollingRatesLowResolutionRequest, GetDbaPollingRatesLowResolutionResponse>(
                        "Get DBA Polling Rates, Low Resolution Response", 
                        111, 
                        ToGetResponse
                    ),
                };
            }
        }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        /// <value>
        /// The response converters.
        /// </value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response side points to the same get message, 111, as its query form.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDbaPollingRatesLowResolutionResponse, GetDbaPollingRatesLowResolutionRequest>(
                        "Get DBA Polling Rates, Low Resolution Request", 
                        111, 
                        ToGetRequest
                    ),
                };
            }
        }

        /// <summary>
        /// Converts the SetDbaPollingRatesLowResolutionRequest to a GetDbaPollingRatesLowResolutionResponse.
        /// </summary>
        /// <param name="source">The SetDbaPollingRatesLowResolutionRequest.</param>
        /// <returns>Returns the GetDbaPollingRatesLowResolutionResponse.</returns>
        private static GetDbaPollingRatesLowResolutionResponse ToGetResponse(SetDbaPollingRatesLowResolutionRequest source)
        {
            // Conversion logic stays on the message so the descriptor does not repeat the field
            // copying.
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converts the SetDbaPollingRatesLowResolutionResponse to a GetDbaPollingRatesLowResolutionRequest.
        /// </summary>
        /// <param name="source">The SetDbaPollingRatesLowResolutionResponse.</param>
        /// <returns>Returns the GetDbaPollingRatesLowResolutionRequest.</returns>
        private static GetDbaPollingRatesLowResolutionRequest ToGetRequest(SetDbaPollingRatesLowResolutionResponse source)
        {
            // Delegates to the response, which builds an empty get request.
            return source.ToGetRequest();
        }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The single Rates field is described by the get response descriptor because the
            // layouts are shared.
            return new IFieldDescriptor[]
            {
                new GetDbaPollingRatesLowResolution_Response_RatesFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all the fields for the request in the correct order.
        /// </summary>
        /// <returns>Returns the fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Request field order must follow the packing order; with one field it is just Rates.
            return new IFieldDescriptor[]
            {
                new GetDbaPollingRatesLowResolution_Response_RatesFieldDescriptor(),
            };
        }
    }
}
