/*
 * Describes the Add Allowed Link message to the framework. It ties AddAllowedLinkRequest and
 * AddAllowedLinkResponse to the identifier 0x0127, which both classes also return as their
 * MessageID, and lists the message's fields. Converters turn a request into a Get Allowed Links
 * response or a Delete Allowed Link request, and turn a response into a Get Allowed Links request
 * or a Delete Allowed Link response. Each converter calls the message's own conversion method,
 * which clones the fields it copies. The field descriptors reuse the GetAllowedLinks ones because
 * the request derives from GetAllowedLinksResponseBase and the response from
 * GetAllowedLinksRequestBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor describing the structure of the Add Allowed Link(s) message
    /// </summary>
    internal class AddAllowedLinkDescriptor : MessageDescriptor
    {
        public AddAllowedLinkDescriptor()
            : base(
                typeof(AddAllowedLinkRequest),
                typeof(AddAllowedLinkResponse),
                0x0127,
                "AddAllowedLink",
                "Add Allowed Link",
                "Manage OLT allowed links list",
                Categories.Telbezo
                )
        {
        }

        /// <summary>
        /// Gets converters used to turn an <see cref="AddAllowedLinkRequest"/> request into a response or different request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Each read builds a new array of new converter instances, so separate callers never
            // share converter objects.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddAllowedLinkRequest,GetAllowedLinksResponse>("Get Allowed Links Response",
                                                                                     0x0125,
                                                                                     ToGetResponse),
                    new MessageConverter<AddAllowedLinkRequest,DeleteAllowedLinkRequest>("Delete Allowed Link Request",
                                                                                     0x0128,
                                                                                     ToDeleteRequest),
                };
            }
        }

        /// <summary>
        /// Gets converters used to turn an <see cref="AddAllowedLinkResponse"/> response into a request or different response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddAllowedLinkResponse, GetAllowedLinksRequest>("Get Allowed Links Request",
                                                                                     0x0125,
                                                                                     ToGetRequest),
                    new MessageConverter<AddAllowedLinkResponse, DeleteAllowedLinkResponse>("Delete Allowed Link Response",
                                                                                     0x0128,
                                                                                     ToDeleteResponse),
                };
            }
        }

        /// <summary>
        /// These static wrappers give MessageConverter its conversion delegate. EponPort and
        /// LinkMacs are cloned into the result, so editing the converted message leaves the source
        /// unchanged.
        /// </summary>
        private static GetAllowedLinksResponse ToGetResponse(AddAllowedLinkRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteAllowedLinkRequest ToDeleteRequest(AddAllowedLinkRequest source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// A response has no LinkMacs, so only EponPort is carried into the Get request and the
        /// Delete response.
        /// </summary>
        private static GetAllowedLinksRequest ToGetRequest(AddAllowedLinkResponse source)
        {
            return source.ToGetRequest();
        }

        private static DeleteAllowedLinkResponse ToDeleteResponse(AddAllowedLinkResponse source)
        {
            return source.ToDeleteResponse();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
                new GetAllowedLinks_Response_LinkMacsFieldDescriptor(),
            };
        }

        /// <summary>
        /// EponPort is the only ID field. AddAllowedLinkRequest.SendResult throws
        /// IDFieldMismatchException when a successful response's EponPort differs from the
        /// request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries both the port and the MAC list, while the response carries only the
        /// port, matching the fields their base classes hold.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
                new GetAllowedLinks_Response_LinkMacsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
            };
        }
    }
}
