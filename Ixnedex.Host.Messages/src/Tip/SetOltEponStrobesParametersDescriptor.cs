/*
 * Describes the Set OLT EPON strobes parameters message to the message framework. The base
 * constructor binds the request and response types to the Set ID, and the overrides list the
 * fields each direction carries and how a Set message maps onto the matching Get message. A Set
 * request carries the port plus nine strobe settings, while its reply carries only the port. Every
 * property and method here is an iterator, so each enumeration builds fresh converter and field
 * descriptor objects instead of sharing instances.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{   
    /// <summary>
    /// Registers the Set message with its request and response types, ID, names and category, and
    /// describes which fields each direction carries.
    /// </summary>
    internal class SetOltEponStrobesParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The Set value from the Tip.MessageID enum is narrowed to ushort for the base
        /// constructor, and the message is filed under the Developer category.
        /// </summary>
        public SetOltEponStrobesParametersDescriptor()
                : base(typeof(SetOltEponStrobesParametersRequest), typeof(SetOltEponStrobesParametersResponse), (ushort)Tip.MessageID.SetOltEponStrobesParameters, "SetOltEponStrobesParameters", "Set OLT EPON Strobes Parameters", "Configure OLT strobes", Categories.Developer)
        {
        }

        /// <summary>
        /// The converter is tagged with the Get message ID, not the Set one, so the converted
        /// output carries the Get message's identity.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets a Set request be presented as a Get response under the Get message ID,
                // using the request's ToGetResponse.
                yield return new MessageConverter<SetOltEponStrobesParametersRequest, GetOltEponStrobesParametersResponse>(
                "Get OLT EPON Strobes Parameters  Response", (ushort)Tip.MessageID.GetOltEponStrobesParameters,new MessagePartConverter<SetOltEponStrobesParametersRequest, GetOltEponStrobesParametersResponse>(ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Lets a Set reply be presented as a Get request for the same port.
                yield return new MessageConverter<SetOltEponStrobesParametersResponse, GetOltEponStrobesParametersRequest>(
                "Get OLT EPON Strobes Parameters  Request", (ushort)Tip.MessageID.GetOltEponStrobesParameters,new MessagePartConverter<SetOltEponStrobesParametersResponse, GetOltEponStrobesParametersRequest>(ToGetRequest));
            }
        }

        /// <summary>
        /// These static wrappers let each conversion be passed to MessagePartConverter as a method
        /// group, while the field mapping itself stays on the message types.
        /// </summary>
        private static GetOltEponStrobesParametersResponse ToGetResponse(SetOltEponStrobesParametersRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Mirrors ToGetResponse in the other direction, turning a Set reply into a Get request.
        /// </summary>
        private static GetOltEponStrobesParametersRequest ToGetRequest(SetOltEponStrobesParametersResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order of field descriptors follows the packed layout of the request.
            yield return new GetOltEponStrobesParameters_IDField_PortFieldDescriptor();
            // The nine setting descriptors are the Get response's own field descriptor classes, so
            // Set and Get share one definition of each field.
            yield return new GetOltEponStrobesParameters_Response_AgcFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_CdrFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_FirstReceiveFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_SecondReceiveFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_RangingPeriodFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_RangingOffsetFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_RangingPolarityFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_UnassignedGrantOffsetFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_UnassignedGrantPolarityFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port is the only ID field; it is what SendResult compares between request and
            // response.
            yield return new GetOltEponStrobesParameters_IDField_PortFieldDescriptor();
        }

        /// <summary>
        /// Yields the same ten descriptors in the same order as GetAllFields, so a change to the
        /// request layout has to be made in both lists to keep them aligned.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOltEponStrobesParameters_IDField_PortFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_AgcFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_CdrFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_FirstReceiveFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_SecondReceiveFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_RangingPeriodFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_RangingOffsetFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_RangingPolarityFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_UnassignedGrantOffsetFieldDescriptor();
            yield return new GetOltEponStrobesParameters_Response_UnassignedGrantPolarityFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The reply carries only Port, matching SetOltEponStrobesParametersResponse.
            yield return new GetOltEponStrobesParameters_IDField_PortFieldDescriptor();
        }
    }
}
