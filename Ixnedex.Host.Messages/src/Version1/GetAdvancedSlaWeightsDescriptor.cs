/*
 * Describes message 180, "GetAdvancedSlaWeights", in the SlaControl category, by pairing
 * GetAdvancedSlaWeightsRequest with GetAdvancedSlaWeightsResponse. It also registers converters to
 * message 181. A request can become a SetAdvancedSlaWeightsResponse, and a response can become a
 * SetAdvancedSlaWeightsRequest, so values read with a Get can be turned into a Set. The field
 * lists mark Target and Dir as ID fields present on both sides, while the four token and report
 * fields appear only in the response. Each accessor builds new descriptor instances on every call,
 * so callers never share descriptor objects between calls.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for GetAdvancedSlaWeights messages.
    /// </summary>
    internal class GetAdvancedSlaWeightsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 180 passed here must match the MessageID returned by both
        /// GetAdvancedSlaWeightsRequest and GetAdvancedSlaWeightsResponse, or the descriptor and
        /// the payloads would name different messages.
        /// </summary>
        public GetAdvancedSlaWeightsDescriptor()
            : base(typeof (GetAdvancedSlaWeightsRequest), typeof (GetAdvancedSlaWeightsResponse), 180,
                   "GetAdvancedSlaWeights",
                   "Get Advanced SLA Weights", "Manage SLA weights (advanced)", Categories.SlaControl)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The one request converter targets message 181 and produces a Set response that
                // carries only the request's Target and Dir, copied by ToSetResponse.
                return new IMessageConverter[]{
                    new MessageConverter<GetAdvancedSlaWeightsRequest, SetAdvancedSlaWeightsResponse>("Set Advanced SLA Weights Response",
                                              181,
                                              new MessagePartConverter<GetAdvancedSlaWeightsRequest, SetAdvancedSlaWeightsResponse>
                                                    (ToSetResponse))
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The one response converter targets message 181 and produces a Set request that
                // carries all six response values, so a fetched configuration can be written back
                // unchanged.
                return new IMessageConverter[]{
                    new MessageConverter<GetAdvancedSlaWeightsResponse, SetAdvancedSlaWeightsRequest>("Set Advanced SLA Weights Request",
                                              181,
                                              new MessagePartConverter<GetAdvancedSlaWeightsResponse, SetAdvancedSlaWeightsRequest>
                                                    (ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Static wrapper so the converter gets a delegate; the copying itself is done by the
        /// request's ToSetResponse.
        /// </summary>
        private static SetAdvancedSlaWeightsResponse ToSetResponse(GetAdvancedSlaWeightsRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Static wrapper whose copying is done by the response's ToSetRequest.
        /// </summary>
        private static SetAdvancedSlaWeightsRequest ToSetRequest(GetAdvancedSlaWeightsResponse source)
        {
            return source.ToSetRequest();
        }

        #region Concrete field convenience methods

        /// <summary>
        /// The union of the ID fields and the response-only fields, in wire order: Target, Dir,
        /// DbaTokens, MinTokens, MaxTokens, ForceReport.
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
                new GetAdvancedSlaWeights_Response_ForceReportFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Target and Dir are the fields that SendResult checks for equality between request and
        /// response after a successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(), 
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The request carries only the two ID fields, matching the 11 bytes packed by
        /// GetAdvancedSlaWeightsRequestBase.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(), 
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The response repeats the ID fields ahead of its own four values, matching the 18-byte
        /// layout packed by GetAdvancedSlaWeightsResponseBase.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAdvancedSlaWeights_IDField_TargetFieldDescriptor(), 
                new GetAdvancedSlaWeights_IDField_DirFieldDescriptor(), 
                new GetAdvancedSlaWeights_Response_DbaTokensFieldDescriptor(), 
                new GetAdvancedSlaWeights_Response_MinTokensFieldDescriptor(), 
                new GetAdvancedSlaWeights_Response_MaxTokensFieldDescriptor(), 
                new GetAdvancedSlaWeights_Response_ForceReportFieldDescriptor(), 
            };
        }

        #endregion
    }
}
