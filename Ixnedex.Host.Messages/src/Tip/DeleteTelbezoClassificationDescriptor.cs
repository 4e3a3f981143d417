/*
 * Registers the TELBEZO Delete Classification message with the message framework under ID 0x137
 * and the Telbezo category, pairing DeleteTelbezoClassificationRequest with
 * DeleteTelbezoClassificationResponse. The request converters turn a delete request into a Get
 * Classification response or an Add Classification request. The response converters turn a delete
 * response into a Get Classification request or an Add Classification response, each by calling
 * the matching To... method on the source object. Field metadata is borrowed from the Get
 * Classification descriptors: TargetPort, RulesCount and Rules for the request, and TargetPort
 * alone for the response and the ID.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    
    
    internal class DeleteTelbezoClassificationDescriptor : MessageDescriptor {
        
        public DeleteTelbezoClassificationDescriptor() : 
                base(typeof(DeleteTelbezoClassificationRequest), typeof(DeleteTelbezoClassificationResponse), 0x137, "DeleteTelbezoClassification", "TELBEZO Delete Classification", "Manage ONU TELBEZO classification per port", Categories.Telbezo) {
        }
        
        /// <summary>
        /// 0x11C labels the Get pair and 0x11D the Add pair. The delete request feeds both through
        /// ToGetResponse and ToAddRequest, which copy its TargetPort and Rules.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                IMessageConverter[] t1118 = new IMessageConverter[2];
                t1118[0] = new MessageConverter<DeleteTelbezoClassificationRequest, GetTelbezoClassificationResponse>("TELBEZO Get Classification Response", 0x11C, new MessagePartConverter<DeleteTelbezoClassificationRequest, GetTelbezoClassificationResponse>(ToGetResponse));
                t1118[1] = new MessageConverter<DeleteTelbezoClassificationRequest, AddTelbezoClassificationRequest>("TELBEZO Add Classification Request", 0x11D, new MessagePartConverter<DeleteTelbezoClassificationRequest, AddTelbezoClassificationRequest>(ToAddRequest));
                return t1118;
            }
        }
        
        /// <summary>
        /// The delete response converts to the Get request and the Add response. The numbers repeat
        /// those used in RequestConverters for the same Get and Add pairs.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                IMessageConverter[] t1119 = new IMessageConverter[2];
                t1119[0] = new MessageConverter<DeleteTelbezoClassificationResponse, GetTelbezoClassificationRequest>("TELBEZO Get Classification Request", 0x11C, new MessagePartConverter<DeleteTelbezoClassificationResponse, GetTelbezoClassificationRequest>(ToGetRequest));
                t1119[1] = new MessageConverter<DeleteTelbezoClassificationResponse, AddTelbezoClassificationResponse>("TELBEZO Add Classification Response", 0x11D, new MessagePartConverter<DeleteTelbezoClassificationResponse, AddTelbezoClassificationResponse>(ToAddResponse));
                return t1119;
            }
        }
        
        /// <summary>
        /// Static adapters that let the instance methods ToGetResponse, ToAddRequest, ToGetRequest
        /// and ToAddResponse fit the MessagePartConverter delegate. The request-side methods copy
        /// TargetPort and Rules through Clone, and the response-side methods copy TargetPort.
        /// </summary>
        private static GetTelbezoClassificationResponse ToGetResponse(DeleteTelbezoClassificationRequest source) {
            return source.ToGetResponse();
        }
        
        private static AddTelbezoClassificationRequest ToAddRequest(DeleteTelbezoClassificationRequest source) {
            return source.ToAddRequest();
        }
        
        private static GetTelbezoClassificationRequest ToGetRequest(DeleteTelbezoClassificationResponse source) {
            return source.ToGetRequest();
        }
        
        private static AddTelbezoClassificationResponse ToAddResponse(DeleteTelbezoClassificationResponse source) {
            return source.ToAddResponse();
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            IFieldDescriptor[] t1120 = new IFieldDescriptor[3];
            t1120[0] = new GetTelbezoClassification_IDField_TargetPortFieldDescriptor();
            t1120[1] = new GetTelbezoClassification_Response_RulesCountFieldDescriptor();
            t1120[2] = new GetTelbezoClassification_Response_RulesFieldDescriptor();
            return t1120;
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            IFieldDescriptor[] t1121 = new IFieldDescriptor[1];
            t1121[0] = new GetTelbezoClassification_IDField_TargetPortFieldDescriptor();
            return t1121;
        }
        
        /// <summary>
        /// Returns the same three descriptors, in the same order, as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            IFieldDescriptor[] t1122 = new IFieldDescriptor[3];
            t1122[0] = new GetTelbezoClassification_IDField_TargetPortFieldDescriptor();
            t1122[1] = new GetTelbezoClassification_Response_RulesCountFieldDescriptor();
            t1122[2] = new GetTelbezoClassification_Response_RulesFieldDescriptor();
            return t1122;
        }
        
        /// <summary>
        /// TargetPort is the only response field and the only ID field; it is also the value
        /// SendResult compares between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            IFieldDescriptor[] t1123 = new IFieldDescriptor[1];
            t1123[0] = new GetTelbezoClassification_IDField_TargetPortFieldDescriptor();
            return t1123;
        }
    }
}
