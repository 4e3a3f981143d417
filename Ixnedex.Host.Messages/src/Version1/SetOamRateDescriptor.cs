using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for SetOamRate messages.
    /// </summary>
    internal class SetOamRateDescriptor
        : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetOamRateDescriptor"/> class.
        /// </summary>
        public SetOamRateDescriptor()
            : base(
                typeof(SetOamRateRequest),
                typeof(SetOamRateResponse),
                1,
                "SetOamRate",
                "Set OAM Rate",
                "Sets OLT default OAM rates for ONUs",
                Categories.NetworkParams
            )
        {
        }

        /// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>
        /// The request converters.
        /// </value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The set request converts to the get response because both carry the same rate
                // fields, so one stored set can be shown as what a later query would return.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOamRateRequest, GetOamRateResponse>(
                        "Get OAM Rate Response",
                        0,
                        ToGetResponse
                    ),
                };
            }
        }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        /// <value>
        /// The response converters.
        /// </value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The set response has no fields of its own, so converting it only yields an empty
                // get request for the same settings.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOamRateResponse, GetOamRateRequest>(
                        "Get OAM Rate Request",
                        0,
                        ToGetRequest
                    ),
                };
            }
        }

        /// <summary>
        /// Converts the SetOamRateRequest to a GetOamRateResponse.
        /// </summary>
        /// <param name="source">The SetOamRateRequest.</param>
        /// <returns>Returns the GetOamRateResponse.</returns>
        private static GetOamRateResponse ToGetResponse(SetOamRateRequest source)
        {
            // The descriptor delegates to the message so the field copying rules live in one
            // place.
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converts the SetOamRateResponse to a GetOamRateRequest.
        /// </summary>
        /// <param name="source">The SetOamRateResponse.</param>
        /// <returns>Returns the GetOamRateRequest.</returns>
        private static GetOamRateRequest ToGetRequest(SetOamRateResponse source)
        {
            // Kept as a method group so it matches the converter delegate signature.
            return source.ToGetRequest();
        }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // These are the get response field descriptors, reused because the set request shares
            // the get response layout.
            return new IFieldDescriptor[]
            {
                new GetOamRate_Response_MinRateFieldDescriptor(),
                new GetOamRate_Response_MaxRateFieldDescriptor(),
                new GetOamRate_Response_OamTimeoutFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all the fields for the request in the correct order.
        /// </summary>
        /// <returns>Returns the fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Order here must match the packing order of the request, since callers rely on it to
            // lay fields out in sequence.
            return new IFieldDescriptor[]
            {
                new GetOamRate_Response_MinRateFieldDescriptor(),
                new GetOamRate_Response_MaxRateFieldDescriptor(),
                new GetOamRate_Response_OamTimeoutFieldDescriptor(),
            };
        }
    }
}
