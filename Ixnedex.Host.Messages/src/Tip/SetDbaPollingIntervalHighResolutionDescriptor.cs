/*
 * Registers message 355 with its request and response types, display names and SLA category. It
 * links the message to message 354 through converters: a Set request can become a Get response,
 * and a Set response can become a Get request. Its field lists reuse the Get message's descriptor
 * classes. Port is the identifying field, rates appear only among request fields, and response
 * fields hold the port alone.
 */
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip {
    internal class SetDbaPollingIntervalHighResolutionDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor {
    
        /// <summary>
        /// Base arguments, in order: request type, response type, message ID, short name, display
        /// name, description and category.
        /// </summary>
        public SetDbaPollingIntervalHighResolutionDescriptor() : base(typeof(SetDbaPollingIntervalHighResolutionRequest), typeof(SetDbaPollingIntervalHighResolutionResponse), ((ushort)(355)), "SetDbaPollingIntervalHighResolution", "Set DBA Polling Interval, High Resolution", "Manage DBA polling rate (high-resolution us)", Categories.SlaControl) {
        }

        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
            get {
                Ixnedex.Host.MessageFramework.IMessageConverter[] retObj = new Ixnedex.Host.MessageFramework.IMessageConverter[1];
                // A new converter array is built on every read. The converter targets ID 354 and
                // calls ToGetResponse on each request.
                retObj[0] = new Ixnedex.Host.MessageFramework.MessageConverter<SetDbaPollingIntervalHighResolutionRequest, GetDbaPollingIntervalHighResolutionResponse>("Get DBA Polling Interval, High Resolution Response", 354, new Ixnedex.Host.MessageFramework.MessagePartConverter<SetDbaPollingIntervalHighResolutionRequest, GetDbaPollingIntervalHighResolutionResponse>(ToGetResponse));
                return retObj;
            }
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
            get {
                Ixnedex.Host.MessageFramework.IMessageConverter[] retObj = new Ixnedex.Host.MessageFramework.IMessageConverter[1];
                // Mirrors the request side: a Set response is turned into a Get request for ID 354
                // through ToGetRequest.
                retObj[0] = new Ixnedex.Host.MessageFramework.MessageConverter<SetDbaPollingIntervalHighResolutionResponse, GetDbaPollingIntervalHighResolutionRequest>("Get DBA Polling Interval, High Resolution Request", 354, new Ixnedex.Host.MessageFramework.MessagePartConverter<SetDbaPollingIntervalHighResolutionResponse, GetDbaPollingIntervalHighResolutionRequest>(ToGetRequest));
                return retObj;
            }
        }
        
        /// <summary>
        /// Static so it can be wrapped as a delegate without an instance. The conversion itself is
        /// done by the request's own ToGetResponse.
        /// </summary>
        private static GetDbaPollingIntervalHighResolutionResponse ToGetResponse(SetDbaPollingIntervalHighResolutionRequest source) {
            return source.ToGetResponse();
        }
        
        private static GetDbaPollingIntervalHighResolutionRequest ToGetRequest(SetDbaPollingIntervalHighResolutionResponse source) {
            return source.ToGetRequest();
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() {
            // Reuses the Get message's field descriptors, port first and then rates, since both
            // messages carry the same fields.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[2];
            retObj[0] = new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor();
            retObj[1] = new GetDbaPollingIntervalHighResolution_Response_RatesFieldDescriptor();
            return retObj;
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            retObj[0] = new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor();
            return retObj;
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[2];
            retObj[0] = new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor();
            retObj[1] = new GetDbaPollingIntervalHighResolution_Response_RatesFieldDescriptor();
            return retObj;
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            // Only the port ID field is listed for the response, unlike the request, which also
            // has rates.
            retObj[0] = new GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor();
            return retObj;
        }
    }
}
