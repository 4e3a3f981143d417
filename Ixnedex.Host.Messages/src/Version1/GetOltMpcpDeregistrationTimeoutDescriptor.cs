/*
 * Registers the Get OLT MPCP deregistration timeout message by handing its request and response
 * types, the request's message ID, names, description and category to the base descriptor.
 */
namespace Ixnedex.Host.Messages.Version1
{
    partial class GetOltMpcpDeregistrationTimeoutDescriptor : MessageFramework.MessageDescriptor
    {

        public GetOltMpcpDeregistrationTimeoutDescriptor()
            : base(typeof(GetOltMpcpDeregistrationTimeoutRequest),
                   typeof(GetOltMpcpDeregistrationTimeoutResponse),
                   GetOltMpcpDeregistrationTimeoutRequest.MessageID,
                   "GetOltMpcpDeregistrationTimeout",
                   "Get OLT MPCP deregistration timeout",
                   "Determines how long to wait before deregistering an ONU that is not sending MPCP reports",
                   Categories.NetworkParams)
        { }
    }
}
