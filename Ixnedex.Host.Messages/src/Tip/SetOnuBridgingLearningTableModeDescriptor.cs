/*
 * Describes the set-ONU-learning-table-mode message pair, message ID 0x2AB, for the message
 * framework: it names the request and response types, gives each a converter into the matching get
 * message (ID 0x2AA), and lists which fields each side carries. The converters delegate to the
 * message classes themselves, so the copying rules live there and not here.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetOnuBridgingLearningTableModeDescriptor : MessageDescriptor
    {
        public SetOnuBridgingLearningTableModeDescriptor()
            : base(typeof(SetOnuBridgingLearningTableModeRequest), typeof(SetOnuBridgingLearningTableModeResponse), 0x2AB, "SetOnuBridgingLearningTableMode", "Set ONU Bridging Learning Table Mode", "Onu bridging mode", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The resulting get response holds a clone of the request's port and the same
                // learning table mode.
                yield return new MessageConverter<SetOnuBridgingLearningTableModeRequest, GetOnuBridgingLearningTableModeResponse>("Get ONU Bridging Learning Table Mode Response", 0x2AA, ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The resulting get request carries only a clone of the response's port, since the
                // set response has no mode field.
                yield return new MessageConverter<SetOnuBridgingLearningTableModeResponse, GetOnuBridgingLearningTableModeRequest>("Get ONU Bridging Learning Table Mode Request", 0x2AA, ToGetRequest);
            }
        }

        private static GetOnuBridgingLearningTableModeResponse ToGetResponse(SetOnuBridgingLearningTableModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuBridgingLearningTableModeRequest ToGetRequest(SetOnuBridgingLearningTableModeResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor();
            yield return new GetOnuBridgingLearningTableMode_Response_LearningTableModeFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port is the only ID field; the request's SendResult throws IDFieldMismatchException
            // on success when the response port differs from the request port.
            yield return new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor();
            yield return new GetOnuBridgingLearningTableMode_Response_LearningTableModeFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response packs only its 8-byte port, so the mode is not listed here.
            yield return new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor();
        }
    }
}
