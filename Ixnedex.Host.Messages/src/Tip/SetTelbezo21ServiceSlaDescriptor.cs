/*
 * Describes the set-SLA message for TELBEZO 2.1 by passing its request and response types, the
 * number 587, an identifier, two display strings and a category to the base class. Two converters
 * link it to the matching Get messages, which are referenced by number 586: a Set request becomes
 * a Get response, and a Set response becomes a Get request. The field lists reuse the Get
 * message's field descriptors. The request carries the full field set, and the response carries
 * only the target ONU identifier.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezo21ServiceSlaDescriptor : MessageDescriptor
    {
        public SetTelbezo21ServiceSlaDescriptor()
            : base(typeof(SetTelbezo21ServiceSlaRequest),
                   typeof(SetTelbezo21ServiceSlaResponse),
                   587,
                   "SetTelbezo21ServiceSla",
                   "Set TELBEZO 2.1 Service SLA",
                   "Set TELBEZO 2.1 Service SLA",
                   Categories.Telbezo)
        {
        }

        /// <summary>
        /// A new array with a single converter is built on every read. It turns a Set request into
        /// the Get response (number 586) by calling ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezo21ServiceSlaRequest, GetTelbezo21ServiceSlaResponse>(
                        "Get TELBEZO 2.1 Service SLA Response", 586, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// This is the reverse direction from RequestConverters. A Set response is turned into a
        /// Get request (number 586) through ToGetRequest, and a fresh array is built on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezo21ServiceSlaResponse, GetTelbezo21ServiceSlaRequest>(
                        "Get TELBEZO 2.1 Service SLA Request", 586, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// This static wrapper lets the request's own ToGetResponse method be passed as the
        /// converter's delegate.
        /// </summary>
        private static GetTelbezo21ServiceSlaResponse ToGetResponse(SetTelbezo21ServiceSlaRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// This static wrapper lets the response's own ToGetRequest method be passed as the
        /// converter's delegate.
        /// </summary>
        private static GetTelbezo21ServiceSlaRequest ToGetRequest(SetTelbezo21ServiceSlaResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The target ONU identifier comes first, followed by the six SLA values, with the services
        /// count placed just before the services list. Each call creates new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_OperServiceDbaFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_SchemeFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_PriorityFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_CycleLengthFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_ServicesFieldDescriptor()
            };
        }

        /// <summary>
        /// Only the target ONU field identifies which SLA entry is addressed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries the same seven fields in the same order as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_OperServiceDbaFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_SchemeFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_PriorityFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_CycleLengthFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor(),
                new GetTelbezo21ServiceSla_Response_ServicesFieldDescriptor()
            };
        }

        /// <summary>
        /// The response echoes back only the identifying target ONU field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor()
            };
        }
    }
}
