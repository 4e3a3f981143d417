/*
 * Registers the Set PPPoE Parameters message (ID 0x1FF) with the message framework. It ties the
 * request and response classes to their names and category, supplies converters that turn each Set
 * message into its Get counterpart, and lists the fields a request carries. The request shares the
 * Get response's layout, so its fields are described with the Get response field descriptors. The
 * response has no fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the Set PPPoE Parameters message.
    /// </summary>
    class SetPppoeParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Both the request and response classes report ID 0x1FF through IMessagePart.MessageID,
        /// matching the ID given here.
        /// </summary>
        public SetPppoeParametersDescriptor()
            : base(typeof(SetPppoeParametersRequest), typeof(SetPppoeParametersResponse), (ushort)0x1FF,
                   "SetPppoeParameters", "Set PPPoE Parameters", "OLT PPPoE Parameters", Categories.Pppoe)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter is tagged with ID 0x1FE; ToGetResponse copies all seven field
                // values of the request into a new Get response.
                yield return new MessageConverter<SetPppoeParametersRequest, GetPppoeParametersResponse>("Get PPPoE Parameters Response", 0x1FE,
                    new MessagePartConverter<SetPppoeParametersRequest, GetPppoeParametersResponse>(ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The Set response packs zero bytes, so the Get request built here is always a new
                // object with no content.
                yield return new MessageConverter<SetPppoeParametersResponse, GetPppoeParametersRequest>("Get PPPoE Parameters Request", 0x1FE,
                    new MessagePartConverter<SetPppoeParametersResponse, GetPppoeParametersRequest>(ToGetRequest));
            }
        }

        private static GetPppoeParametersResponse ToGetResponse(SetPppoeParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetPppoeParametersRequest ToGetRequest(SetPppoeParametersResponse source)
        {
            return source.ToGetRequest();
        }




        /// <summary>
        /// Each enumeration builds fresh descriptor instances, listed in the same order in which
        /// the shared base packs the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetPppoeParameters_Response_ModeFieldDescriptor();
            yield return new GetPppoeParameters_Response_MaxLearnedMacsFieldDescriptor();
            yield return new GetPppoeParameters_Response_MaxSessionsPerClientFieldDescriptor();
            yield return new GetPppoeParameters_Response_TimerIntervalFieldDescriptor();
            yield return new GetPppoeParameters_Response_ServerRespTimeoutFieldDescriptor();
            yield return new GetPppoeParameters_Response_SessionTimeoutFieldDescriptor();
            yield return new GetPppoeParameters_Response_PppoePlusTagTypeFieldDescriptor();
        }

        /// <summary>
        /// Yields the same seven fields as GetAllFields, because the response contributes none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetPppoeParameters_Response_ModeFieldDescriptor();
            yield return new GetPppoeParameters_Response_MaxLearnedMacsFieldDescriptor();
            yield return new GetPppoeParameters_Response_MaxSessionsPerClientFieldDescriptor();
            yield return new GetPppoeParameters_Response_TimerIntervalFieldDescriptor();
            yield return new GetPppoeParameters_Response_ServerRespTimeoutFieldDescriptor();
            yield return new GetPppoeParameters_Response_SessionTimeoutFieldDescriptor();
            yield return new GetPppoeParameters_Response_PppoePlusTagTypeFieldDescriptor();
        }

    }
}
