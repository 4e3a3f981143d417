using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Descriptor for SetTelbezoOltInteropMode messages.
    /// </summary>
    internal class SetTelbezoOltInteropModeDescriptor
        : MessageDescriptor
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SetTelbezoOltInteropModeDescriptor"/> class.
        /// </summary>
        public SetTelbezoOltInteropModeDescriptor()
            : base(
                typeof (SetTelbezoOltInteropModeRequest), 
                typeof (SetTelbezoOltInteropModeResponse), 
                237, 
                "SetTelbezoOltInteropMode", 
                "Set Telbezo OLT Interop Mode", 
                "Manage OLT TELBEZO interop mode", 
                Categories.Telbezo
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
                // 236 is the matching get message, one below the set identifier 237.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoOltInteropModeRequest, GetTelbezoOltInteropModeResponse>(
                        "Get Telbezo OLT Interop Mode Response", 
                        236, 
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
                // The response side maps to the same get message, 236.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoOltInteropModeResponse, GetTelbezoOltInteropModeRequest>(
                        "Get Telbezo OLT Interop Mode Request", 
                        236, 
                        ToGetRequest
                    ),
                };
            }
        }

        /// <summary>
        /// Converts the SetTelbezoOltInteropModeRequest to a GetTelbezoOltInteropModeResponse.
        /// </summary>
        /// <param name="source">The SetTelbezoOltInteropModeRequest.</param>
        /// <returns>Returns the GetTelbezoOltInteropModeResponse.</returns>
        private static GetTelbezoOltInteropModeResponse ToGetResponse(SetTelbezoOltInteropModeRequest source)
        {
            // Delegated so the Oui cloning rule lives only on the message.
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converts the SetTelbezoOltInteropModeResponse to a GetTelbezoOltInteropModeRequest.
        /// </summary>
        /// <param name="source">The SetTelbezoOltInteropModeResponse.</param>
        /// <returns>Returns the GetTelbezoOltInteropModeRequest.</returns>
        private static GetTelbezoOltInteropModeRequest ToGetRequest(SetTelbezoOltInteropModeResponse source)
        {
            // Delegates to the response, which builds an empty get request.
            return source.ToGetRequest();
        }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Field descriptors come from the get response, which shares this layout.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOltInteropMode_Response_EnabledFieldDescriptor(),
                new GetTelbezoOltInteropMode_Response_TelbezoOuiFieldDescriptor(),
                new GetTelbezoOltInteropMode_Response_ReservedFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all the fields for the request in the correct order.
        /// </summary>
        /// <returns>Returns the fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Order must match Pack: Enabled, then TelbezoOui, then Reserved.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOltInteropMode_Response_EnabledFieldDescriptor(),
                new GetTelbezoOltInteropMode_Response_TelbezoOuiFieldDescriptor(),
                new GetTelbezoOltInteropMode_Response_ReservedFieldDescriptor(),
            };
        }
    }
}
