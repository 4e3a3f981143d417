/*
 * Registers the Set OLT MPCP deregistration timeout request and response types with the message
 * framework and tells it how to turn them into their Get counterparts. The request converter
 * copies WaitTime into a Get response, while the response converter yields an empty Get request
 * because the Set response carries no fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
    partial class SetOltMpcpDeregistrationTimeoutDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The ID 0x10B here matches the IMessagePart.MessageID that both
        /// SetOltMpcpDeregistrationTimeoutRequest and SetOltMpcpDeregistrationTimeoutResponse
        /// report, so the values must change together.
        /// </summary>
        public SetOltMpcpDeregistrationTimeoutDescriptor()
            : base(typeof(SetOltMpcpDeregistrationTimeoutRequest), typeof(SetOltMpcpDeregistrationTimeoutResponse),
            (ushort)0x10B, "SetOltMpcpDeregistrationTimeout", "Set OLT MPCP deregistration timeout",
            "Determines how long to wait before deregistering an ONU that is not sending MPCP reports", Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on every read; the single entry maps a Set
                // request to a Get response through ToGetResponse below.
                return new IMessageConverter[]{
                    new MessageConverter<SetOltMpcpDeregistrationTimeoutRequest, GetOltMpcpDeregistrationTimeoutResponse>("Get OLT MPCP deregistration timeout Response", 0x10A,
                        new MessagePartConverter<SetOltMpcpDeregistrationTimeoutRequest, GetOltMpcpDeregistrationTimeoutResponse>(ToGetResponse))};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetOltMpcpDeregistrationTimeoutResponse, GetOltMpcpDeregistrationTimeoutRequest>("Get OLT MPCP deregistration timeout Request", 0x10A,
                        new MessagePartConverter<SetOltMpcpDeregistrationTimeoutResponse, GetOltMpcpDeregistrationTimeoutRequest>(ToGetRequest))};
            }
        }

        private static GetOltMpcpDeregistrationTimeoutResponse ToGetResponse(SetOltMpcpDeregistrationTimeoutRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOltMpcpDeregistrationTimeoutRequest ToGetRequest(SetOltMpcpDeregistrationTimeoutResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The Set request reuses the Get response's WaitTime descriptor because it inherits that
        /// 4-byte field from GetOltMpcpDeregistrationTimeoutResponseBase, and GetRequestFields
        /// returns the same single entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetOltMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetOltMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor()};
        }

    }
}
