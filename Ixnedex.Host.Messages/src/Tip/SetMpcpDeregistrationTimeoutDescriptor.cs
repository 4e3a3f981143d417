/*
 * Registers the set-MPCP-deregistration-timeout exchange under message ID 367, the same ID the
 * request and response classes return from MessageID, and files it under Categories.NetworkParams
 * with a user-facing description. Its converters map a set request to a get response and a set
 * response to a get request, so a timeout that was written can be checked against one read back.
 * Field metadata comes from the get message's descriptors, with Port as the identifying field and
 * WaitTime as the value being set.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the message that sets the MPCP deregistration timeout.
    /// </summary>
    internal class SetMpcpDeregistrationTimeoutDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetMpcpDeregistrationTimeoutDescriptor"/> class.
        /// </summary>
        public SetMpcpDeregistrationTimeoutDescriptor()
            : base(typeof (SetMpcpDeregistrationTimeoutRequest), typeof (SetMpcpDeregistrationTimeoutResponse), 367,
                   "SetMpcpDeregistrationTimeout",
                   "Set MPCP Deregistration Timeout", "Determines how long to wait before deregistering an ONU that is not sending MPCP reports", Categories.NetworkParams)
        {
        }

        /// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Built fresh on every access; the converter uses ToGetResponse below, which
                // yields a get response holding Port.Clone() and the same WaitTime, so the result
                // does not hold the request's own Port reference.
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetMpcpDeregistrationTimeoutRequest,
                                   GetMpcpDeregistrationTimeoutResponse>("Get MPCP Deregistration Timeout Response", 366,
                                                                         ToGetResponse),
                           };
            }
        }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The set response carries only Port, so the get request built from it names the
                // port to read back and nothing else.
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetMpcpDeregistrationTimeoutResponse,
                                   GetMpcpDeregistrationTimeoutRequest>("Get MPCP Deregistration Timeout Request", 366,
                                                                        ToGetRequest),
                           };
            }
        }

        private static GetMpcpDeregistrationTimeoutResponse ToGetResponse(SetMpcpDeregistrationTimeoutRequest source)
        {
            // The static wrapper only forwards to the request's conversion, giving the converter a
            // method typed exactly as its source and target.
            return source.ToGetResponse();
        }

        private static GetMpcpDeregistrationTimeoutRequest ToGetRequest(SetMpcpDeregistrationTimeoutResponse source)
        {
            return source.ToGetRequest();
        }   

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor(),
                           new GetMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets the ID fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port alone is the ID field; the request's SendResult compares it with the response's
            // Port after a successful send and throws IDFieldMismatchException if they differ.
            return new IFieldDescriptor[]
                       {
                           new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor()
                       };
        }

        /// <summary>
        /// Gets the request fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A request must carry both the port and the uint wait time, listed in the same order
            // as GetAllFields.
            return new IFieldDescriptor[]
                       {
                           new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor(),
                           new GetMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets the response fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only the port is echoed back; WaitTime does not appear in the response.
            return new IFieldDescriptor[]
                       {
                           new GetMpcpDeregistrationTimeout_IDField_PortFieldDescriptor()
                       };
        }
    }
}
