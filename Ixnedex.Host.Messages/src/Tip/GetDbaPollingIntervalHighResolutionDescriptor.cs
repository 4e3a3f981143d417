/*
 * Describes message 0x162 to the message framework: the base constructor binds the get request and
 * response types to that ID, with names, a description and the SlaControl category. The converter
 * properties pair the get request with the 0x163 set response, and the get response with the 0x163
 * set request, each through a copy method on the source message. The four field lists are built
 * fresh on every call from two descriptors. The port appears in every list, and the rates appear
 * only where response data is involved.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetDbaPollingIntervalHighResolutionDescriptor
        : MessageDescriptor
    {
        public GetDbaPollingIntervalHighResolutionDescriptor()
            : base(typeof(GetDbaPollingIntervalHighResolutionRequest),
                   typeof(GetDbaPollingIntervalHighResolutionResponse),
                   0x162, // 354
                   "GetDbaPollingIntervalHighResolution",
                   "Get DBA Polling Interval, High Resolution",
                   "Manage DBA polling rate (high-resolution us)",
                   Categories.SlaControl)
        {

        }

            // Request converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Builds a new one-element array on each access; the converter is labelled with ID
            // 0x163 and uses ToSetResponse to turn a get request into the matching set response.
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetDbaPollingIntervalHighResolutionRequest, Tip.SetDbaPollingIntervalHighResolutionResponse>("Set DBA Polling Interval, High Resolution Response", 0x163, ToSetResponse),
                };
            }
        }

        // Response converters
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Mirror of the request side: a get response becomes a 0x163 set request through
            // ToSetRequest.
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetDbaPollingIntervalHighResolutionResponse, Tip.SetDbaPollingIntervalHighResolutionRequest>("Set DBA Polling Interval, High Resolution Request", 0x163, ToSetRequest),
                };
            }
        }

        /// <summary>
        /// Static wrapper whose signature fits the converter's delegate; the copying is done by the
        /// request's own ToSetResponse.
        /// </summary>
        static private Tip.SetDbaPollingIntervalHighResolutionResponse ToSetResponse(GetDbaPollingIntervalHighResolutionRequest source)
        {
            return source.ToSetResponse();
        }

        static private Tip.SetDbaPollingIntervalHighResolutionRequest ToSetRequest(GetDbaPollingIntervalHighResolutionResponse source)
        {
            return source.ToSetRequest();
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            List<IFieldDescriptor> allFieldDescriptors = new List<IFieldDescriptor>();
            allFieldDescriptors.Add(new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor());
            allFieldDescriptors.Add(new GetDbaPollingIntervalHighResolution_Response_RatesFieldDescriptor());
            return allFieldDescriptors;
        }

        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            List<IFieldDescriptor> idFieldDescriptors = new List<IFieldDescriptor>();
            idFieldDescriptors.Add(new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor());
            return idFieldDescriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            List<IFieldDescriptor> requestFieldDescriptors = new List<IFieldDescriptor>();
            requestFieldDescriptors.Add(new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor());
            return requestFieldDescriptors;
        }

        /// <summary>
        /// Port plus rates, the same two descriptors as GetAllFields, while the request list holds
        /// only the port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            List<IFieldDescriptor> responseFieldDescriptors = new List<IFieldDescriptor>();
            responseFieldDescriptors.Add(new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor());
            responseFieldDescriptors.Add(new GetDbaPollingIntervalHighResolution_Response_RatesFieldDescriptor());
            return responseFieldDescriptors;
        }
    }
}
