/*
 * Describes the Set ONU NVS Scratchpad message pair to the framework and maps it onto the Get ONU
 * NVS Scratchpad parts. The request carries the ONU MAC and the scratchpad bytes, while the
 * response carries only the MAC. The request's SendResult compares that MAC with the request's to
 * reject a mismatched reply.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
    partial class SetOnuNvsScratchpadDescriptor : MessageDescriptor
    {

        public SetOnuNvsScratchpadDescriptor()
            : base(typeof(SetOnuNvsScratchpadRequest), typeof(SetOnuNvsScratchpadResponse),
            (ushort)0x130, "SetOnuNvsScratchpad", "Set ONU NVS Scratchpad",
            "ONU NVS scratchpad", Categories.OnuLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converting a Set request gives a Get response whose Onu and Data are set from
                // Onu.Clone() and Data.Clone() of the source.
                return new IMessageConverter[]{
                    new MessageConverter<SetOnuNvsScratchpadRequest, GetOnuNvsScratchpadResponse>("Get ONU NVS Scratchpad Response", 0x12f,
                        new MessagePartConverter<SetOnuNvsScratchpadRequest, GetOnuNvsScratchpadResponse>(ToGetResponse))};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetOnuNvsScratchpadResponse, GetOnuNvsScratchpadRequest>("Get ONU NVS Scratchpad Request", 0x12f,
                        new MessagePartConverter<SetOnuNvsScratchpadResponse, GetOnuNvsScratchpadRequest>(ToGetRequest))};
            }
        }

        private static GetOnuNvsScratchpadResponse ToGetResponse(SetOnuNvsScratchpadRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuNvsScratchpadRequest ToGetRequest(SetOnuNvsScratchpadResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                new GetOnuNvsScratchpad_Response_DataFieldDescriptor()};
        }

        /// <summary>
        /// Onu is the only ID field; it is the value SendResult requires to be equal in request and
        /// response, throwing IDFieldMismatchException otherwise.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor()};
        }

        /// <summary>
        /// Onu comes before Data, in the order Pack writes them: 6 MAC bytes, then the data bytes,
        /// which Unpack reads up to the end of the stream.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                new GetOnuNvsScratchpad_Response_DataFieldDescriptor()};
        }

        /// <summary>
        /// Only Onu is listed because SetOnuNvsScratchpadResponse packs just the 6-byte MAC and no
        /// data bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor()};
        }

    }
}
