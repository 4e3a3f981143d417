/*
 * Registers the metadata for message 564: which request and response types it pairs, its names and
 * category, how it converts into related message types, and which fields it exposes.
 * RequestConverters and ResponseConverters each return two converters whose delegates are the
 * private static methods below, and those methods only forward to conversion methods on the
 * request or response object. Every property and method here builds a new array on each call, so
 * callers never share converter or field descriptor instances between calls.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AddDestinationDynamicEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 564 passed here matches the MessageID that both AddDestinationDynamicEntriesRequest
        /// and AddDestinationDynamicEntriesResponse return through IMessagePart, so the descriptor
        /// and both message parts must change together.
        /// </summary>
        public AddDestinationDynamicEntriesDescriptor()
            : base(
                typeof(AddDestinationDynamicEntriesRequest),
                typeof(AddDestinationDynamicEntriesResponse),
                564,
                "AddDestinationDynamicEntries",
                "Add Destination Dynamic Entries",
                "Add dynamic entries for a destination",
                Categories.Classification)
        {
        }
        
        /// <summary>
        /// A request can become a get response or a delete request. The request's conversions copy
        /// DestID and clone the Macs list, so the converted message does not share the list with
        /// its source.
        /// </summary>
        public override IEnumerable<IMessageConverter>
            RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        AddDestinationDynamicEntriesRequest,
                        GetDestinationDynamicEntriesResponse>(
                            "Get Destination Dynamic Entries Response",
                            470,
                            ToGetResponse),
                    new MessageConverter<
                        AddDestinationDynamicEntriesRequest,
                        DeleteDestinationDynamicEntriesRequest>(
                            "Delete Destination Dynamic Entries Request",
                            529,
                            ToDeleteRequest),
                };
            }
        }
        
        /// <summary>
        /// A response can become a get request or a delete response. The response's conversion
        /// methods copy only DestID, so nothing else from the response carries over.
        /// </summary>
        public override IEnumerable<IMessageConverter>
            ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        AddDestinationDynamicEntriesResponse,
                        GetDestinationDynamicEntriesRequest>(
                            "Get Destination Dynamic Entries Request",
                            470,
                            ToGetRequest),
                    new MessageConverter<
                        AddDestinationDynamicEntriesResponse,
                        DeleteDestinationDynamicEntriesResponse>(
                            "Delete Destination Dynamic Entries Response",
                            529,
                            ToDeleteResponse),
                };
            }
        }
		
        /// <summary>
        /// Each of these four adapters exists only to give a converter a static delegate; the
        /// copying itself happens on the message classes.
        /// </summary>
        private static GetDestinationDynamicEntriesResponse
            ToGetResponse(
                AddDestinationDynamicEntriesRequest source)
        {
            return source.ToGetResponse();
        }
        
        private static DeleteDestinationDynamicEntriesRequest
            ToDeleteRequest(
                AddDestinationDynamicEntriesRequest source)
        {
            return source.ToDeleteRequest();
        }
        
        private static GetDestinationDynamicEntriesRequest
            ToGetRequest(
                AddDestinationDynamicEntriesResponse source)
        {
            return source.ToGetRequest();
        }
        
        private static DeleteDestinationDynamicEntriesResponse
            ToDeleteResponse(
                AddDestinationDynamicEntriesResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Lists DestID, MacsCount and Macs together. GetRequestFields returns the same three
        /// fields, while GetIDFields and GetResponseFields return only DestID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
                new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor(),
                new GetDestinationDynamicEntries_Response_MacsFieldDescriptor(),
            };
        }

        /// <summary>
        /// DestID is the only ID field. It is also the value the request's SendResult compares
        /// between request and response, throwing IDFieldMismatchException when the two differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
                new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor(),
                new GetDestinationDynamicEntries_Response_MacsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
            };
        }
    }
}
