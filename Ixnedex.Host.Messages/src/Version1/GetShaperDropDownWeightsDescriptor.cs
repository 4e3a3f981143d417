/*
 * Describes the Get Shaper Drop-down Weights message pair to the message framework. It names the
 * request and response types, passes 0x6D to the base descriptor and sets the display names and
 * SLA control category. It also gives converters that turn each side into the matching Set
 * message, and lists which field descriptors form the ID, request and response field sets. The Dir
 * descriptor appears in every list, so Dir is both the identifying field and the only request
 * field.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class GetShaperDropDownWeightsDescriptor : MessageDescriptor
    {
        public GetShaperDropDownWeightsDescriptor()
            : base(typeof(GetShaperDropDownWeightsRequest), typeof(GetShaperDropDownWeightsResponse), 0x6D,
                "GetShaperDropDownWeights", "Get Shaper Drop-down Weights", "Manage shaper drop-down weights",
                Categories.SlaControl)
            {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each access builds a new converter array; the request converts to a Set response
                // through ToSetResponse below, and the converter carries 0x6e as given.
                return new IMessageConverter[] {new MessageConverter<GetShaperDropDownWeightsRequest, SetShaperDropDownWeightsResponse>("Set Shaper Drop-down Weights Response", 0x6e, ToSetResponse)};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors the request side: a Get response becomes a Set request, so a read result
                // can be sent back as a write.
                return new IMessageConverter[] {new MessageConverter<GetShaperDropDownWeightsResponse, SetShaperDropDownWeightsRequest>("Set Shaper Drop-down Weights Request", 0x6e, ToSetRequest)};
            }
        }

        private static SetShaperDropDownWeightsResponse ToSetResponse(GetShaperDropDownWeightsRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetShaperDropDownWeightsRequest ToSetRequest(GetShaperDropDownWeightsResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_DirFieldDescriptor(), new GetShaperDropDownWeights_Response_WeightsFieldDescriptor()};
        }

        /// <summary>
        /// Dir is the sole identifying field; Weights appears only in the response and full field
        /// lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_DirFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_DirFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {new GetShaperDropDownWeights_IDField_DirFieldDescriptor(), new GetShaperDropDownWeights_Response_WeightsFieldDescriptor()};
        }
    }
}
