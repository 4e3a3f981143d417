/*
 * Registers the Set SLA Priority Block Size message (ID 0x69) with the framework. It supplies
 * converters from each Set message to its Get counterpart (ID 0x68) and descriptors for the two
 * request fields. The request reuses the Get response layout, so its fields use the Get response
 * field descriptors, while the response carries none.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the Set SLA Priority Block Size message.
    /// </summary>
    class SetSlaPriorityBlockSizeDescriptor : MessageDescriptor
    {
        public SetSlaPriorityBlockSizeDescriptor()
            : base(typeof(SetSlaPriorityBlockSizeRequest), typeof(SetSlaPriorityBlockSizeResponse), (ushort)0x69,
                   "SetSlaPriorityBlockSize", "Set SLA Priority Block Size", "Manage SLA priority block size", Categories.SlaControl)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // ToGetResponse copies NumNonDbaLinks and the result of NumPriLinks.Clone() into a
                // new Get response.
                yield return new MessageConverter<SetSlaPriorityBlockSizeRequest, GetSlaPriorityBlockSizeResponse>("Get SLA Priority Block Size Response", 0x68,
                    new MessagePartConverter<SetSlaPriorityBlockSizeRequest, GetSlaPriorityBlockSizeResponse>(ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The Set response has no fields, so the converted Get request is always a new
                // object with no content.
                yield return new MessageConverter<SetSlaPriorityBlockSizeResponse, GetSlaPriorityBlockSizeRequest>("Get SLA Priority Block Size Request", 0x68,
                    new MessagePartConverter<SetSlaPriorityBlockSizeResponse, GetSlaPriorityBlockSizeRequest>(ToGetRequest));
            }
        }

        private static GetSlaPriorityBlockSizeResponse ToGetResponse(SetSlaPriorityBlockSizeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetSlaPriorityBlockSizeRequest ToGetRequest(SetSlaPriorityBlockSizeResponse source)
        {
            return source.ToGetRequest();
        }




        /// <summary>
        /// Yields new descriptor instances on every enumeration; GetRequestFields returns the same
        /// pair because the response adds no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor();
            yield return new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor();
            yield return new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor();
        }

    }
}
