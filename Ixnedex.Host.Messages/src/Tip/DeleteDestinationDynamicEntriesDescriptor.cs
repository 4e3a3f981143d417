/*
 * Describes the Delete Destination Dynamic Entries message to the message framework: its request
 * and response types, numeric ID, names and Classification category, converters into related Get
 * and Add messages, and its field descriptors. Each converter property and field getter builds a
 * new array on every call. The delete request uses the Get Destination Dynamic Entries field set
 * (DestID, MacsCount, Macs), while the delete response exposes only DestID.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    
    
    internal class DeleteDestinationDynamicEntriesDescriptor : MessageDescriptor {
        
        public DeleteDestinationDynamicEntriesDescriptor() : 
                base(typeof(DeleteDestinationDynamicEntriesRequest), typeof(DeleteDestinationDynamicEntriesResponse), 0x211, "DeleteDestinationDynamicEntries", "Delete Destination Dynamic Entries", "Clear all dynamic entries for a destination", Categories.Classification) {
        }
        
        /// <summary>
        /// Pairs the delete request with two other messages: the Get response, tagged 0x1D6, and
        /// the Add request, tagged 0x234. Each delegate wraps one of the static helpers below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                IMessageConverter[] t1103 = new IMessageConverter[2];
                t1103[0] = new MessageConverter<DeleteDestinationDynamicEntriesRequest, GetDestinationDynamicEntriesResponse>("Get Destination Dynamic Entries Response", 0x1D6, new MessagePartConverter<DeleteDestinationDynamicEntriesRequest, GetDestinationDynamicEntriesResponse>(ToGetResponse));
                t1103[1] = new MessageConverter<DeleteDestinationDynamicEntriesRequest, AddDestinationDynamicEntriesRequest>("Add Destination Dynamic Entries Request", 0x234, new MessagePartConverter<DeleteDestinationDynamicEntriesRequest, AddDestinationDynamicEntriesRequest>(ToAddRequest));
                return t1103;
            }
        }
        
        /// <summary>
        /// Mirror of RequestConverters for the response side. The delete response maps to the Get
        /// request and the Add response, under the same 0x1D6 and 0x234 numbers used on the request
        /// side.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                IMessageConverter[] t1104 = new IMessageConverter[2];
                t1104[0] = new MessageConverter<DeleteDestinationDynamicEntriesResponse, GetDestinationDynamicEntriesRequest>("Get Destination Dynamic Entries Request", 0x1D6, new MessagePartConverter<DeleteDestinationDynamicEntriesResponse, GetDestinationDynamicEntriesRequest>(ToGetRequest));
                t1104[1] = new MessageConverter<DeleteDestinationDynamicEntriesResponse, AddDestinationDynamicEntriesResponse>("Add Destination Dynamic Entries Response", 0x234, new MessagePartConverter<DeleteDestinationDynamicEntriesResponse, AddDestinationDynamicEntriesResponse>(ToAddResponse));
                return t1104;
            }
        }
        
        /// <summary>
        /// The four static helpers only adapt the instance conversion methods on the request and
        /// response types to the MessagePartConverter delegate signature. The conversion itself is
        /// done by those methods.
        /// </summary>
        private static GetDestinationDynamicEntriesResponse ToGetResponse(DeleteDestinationDynamicEntriesRequest source) {
            return source.ToGetResponse();
        }
        
        private static AddDestinationDynamicEntriesRequest ToAddRequest(DeleteDestinationDynamicEntriesRequest source) {
            return source.ToAddRequest();
        }
        
        private static GetDestinationDynamicEntriesRequest ToGetRequest(DeleteDestinationDynamicEntriesResponse source) {
            return source.ToGetRequest();
        }
        
        private static AddDestinationDynamicEntriesResponse ToAddResponse(DeleteDestinationDynamicEntriesResponse source) {
            return source.ToAddResponse();
        }
        
        /// <summary>
        /// Reuses the Get Destination Dynamic Entries field descriptors rather than defining
        /// delete-specific ones, so one set of field metadata describes both messages. DestID comes
        /// first and is also the only ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            IFieldDescriptor[] t1105 = new IFieldDescriptor[3];
            t1105[0] = new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor();
            t1105[1] = new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor();
            t1105[2] = new GetDestinationDynamicEntries_Response_MacsFieldDescriptor();
            return t1105;
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            IFieldDescriptor[] t1106 = new IFieldDescriptor[1];
            t1106[0] = new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor();
            return t1106;
        }
        
        /// <summary>
        /// Returns the same three descriptors, in the same order, as GetAllFields, so the two lists
        /// must change together if a field is added.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            IFieldDescriptor[] t1107 = new IFieldDescriptor[3];
            t1107[0] = new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor();
            t1107[1] = new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor();
            t1107[2] = new GetDestinationDynamicEntries_Response_MacsFieldDescriptor();
            return t1107;
        }
        
        /// <summary>
        /// The response exposes only DestID, the same single descriptor that GetIDFields returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            IFieldDescriptor[] t1108 = new IFieldDescriptor[1];
            t1108[0] = new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor();
            return t1108;
        }
    }
}
