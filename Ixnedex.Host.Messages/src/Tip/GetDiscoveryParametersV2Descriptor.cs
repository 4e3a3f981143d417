/*
 * Registers message 628 with the framework: its request and response types, names, category and
 * fields, plus conversions from this read message into its matching set message. The request
 * converter turns a GetDiscoveryParametersV2Request into a SetDiscoveryParametersV2Response. The
 * response converter turns a GetDiscoveryParametersV2Response into a
 * SetDiscoveryParametersV2Request, and both converters are tagged 629. Each conversion calls the
 * source object's own method. The field lists make Port the only ID and request field, while
 * responses also carry the process count and the process list.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetDiscoveryParametersV2Descriptor : MessageDescriptor
    {
        public GetDiscoveryParametersV2Descriptor()
            : base(
                typeof(GetDiscoveryParametersV2Request),
                typeof(GetDiscoveryParametersV2Response),
                (ushort)628,
                "GetDiscoveryParametersV2",
                "Get Discovery Parameters V2",
                "This command sets the parameters which control the discovery process",
                Categories.NetworkParams
                )
        {
        }

        /// <summary>
        /// Each read of this property builds a new array and converter. Going from a Get request to
        /// a Set response copies only a clone of Port, as ToSetResponse in the request class shows.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetDiscoveryParametersV2Request, SetDiscoveryParametersV2Response>(
                        "Set Discovery Parameters V2 Response",
                        (ushort)629,
                        new MessagePartConverter<GetDiscoveryParametersV2Request, SetDiscoveryParametersV2Response>(ToSetResponse)
                        ),
                };
            }
        }

        /// <summary>
        /// Going from a read response to a set request copies Port and a clone of
        /// DiscoveryProcesses, so settings read from the OLT can be sent back without sharing the
        /// list.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetDiscoveryParametersV2Response, SetDiscoveryParametersV2Request>(
                        "Set Discovery Parameters V2 Request",
                        (ushort)629,
                        new MessagePartConverter<GetDiscoveryParametersV2Response, SetDiscoveryParametersV2Request>(ToSetRequest)
                        ),
                };
            }
        }

        private static SetDiscoveryParametersV2Response ToSetResponse(GetDiscoveryParametersV2Request source)
        {
            return source.ToSetResponse();
        }

        private static SetDiscoveryParametersV2Request ToSetRequest(GetDiscoveryParametersV2Response source)
        {
            return source.ToSetRequest();
        }

        #region Field Descriptors

        /// <summary>
        /// GetAllFields and GetResponseFields return the same three descriptors in the same order,
        /// so a new response field has to be added to both.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDiscoveryParametersV2_IDField_PortFieldDescriptor(),
                new GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor(),
                new GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDiscoveryParametersV2_IDField_PortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDiscoveryParametersV2_IDField_PortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetDiscoveryParametersV2_IDField_PortFieldDescriptor(),
                new GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor(),
                new GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor()
            };
        }
        #endregion Field Descriptors

    }
}
