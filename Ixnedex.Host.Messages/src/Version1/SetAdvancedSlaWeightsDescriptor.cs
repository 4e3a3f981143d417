/*
 * Registers the set-advanced-SLA-weights exchange with the message framework under ID 0xb5 and
 * links it to the matching get exchange at ID 0xb4. On the request side, a set request converts
 * into a get response. On the response side, a set response converts into a get request. Both
 * conversions delegate to methods on the message classes themselves. The field lists reuse the get
 * message's field descriptors: the two ID fields Target and Dir, followed by four payload fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    #region SetAdvancedSlaWeightsMessage Descriptor
    internal class SetAdvancedSlaWeightsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request and response types, the message ID 0xb5, a short name, a display
        /// name, a description and a category to the base descriptor. The ID has to agree with the
        /// MessageID that both message classes report.
        /// </summary>
        public SetAdvancedSlaWeightsDescriptor()
            : base(typeof(SetAdvancedSlaWeightsRequest),
                typeof(SetAdvancedSlaWeightsResponse),
                0xb5,
                "SetAdvancedSlaWeights",
                "Set Advanced SLA Weights",
                "Manage SLA weights (advanced)",
                Categories.SlaControl)
        { }

        /// <summary>
        /// Exposes one converter that turns a set request into a get response tagged with ID 0xb4.
        /// This works because the set request carries the same six values a get response holds.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetAdvancedSlaWeightsRequest,GetAdvancedSlaWeightsResponse>("Get Advanced SLA Weights Response", 0xb4, new MessagePartConverter<SetAdvancedSlaWeightsRequest,GetAdvancedSlaWeightsResponse>(ToGetResponse))
                };
            }
        }
        /// <summary>
        /// Exposes one converter that turns a set response into a get request for ID 0xb4. Only
        /// Target and Dir carry over, since the set response copies nothing else.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetAdvancedSlaWeightsResponse,GetAdvancedSlaWeightsRequest>("Get Advanced SLA Weights Request", 0xb4, new MessagePartConverter<SetAdvancedSlaWeightsResponse,GetAdvancedSlaWeightsRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Static wrapper matching the MessagePartConverter delegate shape. A null source throws
        /// NullReferenceException, because it is dereferenced directly.
        /// </summary>
        private static GetAdvancedSlaWeightsResponse ToGetResponse(SetAdvancedSlaWeightsRequest source)
        {
            return source.ToGetResponse();
        }


        private static GetAdvancedSlaWeightsRequest ToGetRequest(SetAdvancedSlaWeightsResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Returns all six fields, ID fields first, then payload. New descriptor objects are
        /// created on every call, so callers never share instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(),
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_DbaTokensFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_MinTokensFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_MaxTokensFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_ForceReportFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(),
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(),
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_DbaTokensFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_MinTokensFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_MaxTokensFieldDescriptor(),
                new GetAdvancedSlaWeights_Response_ForceReportFieldDescriptor()
            };
        }

        /// <summary>
        /// The response list holds only Target and Dir, matching the set response class, whose
        /// Clone and ToGetRequest copy just those two values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(),
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor()
            };
        }
    }
    #endregion
}
